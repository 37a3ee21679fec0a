/*
 * Defines exception types for module loading and a process-wide stack of cleanup handlers that
 * runs each registered handler, newest first, when the app domain unloads or the process exits.
 */
using System;
using System.Collections;

internal class ModuleLoadException : Exception
{
	internal ModuleLoadException(string message)
		: base(message)
	{
	}

	internal ModuleLoadException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}

internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	internal Exception NestedException { get; }

	internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}
}

internal class ModuleUninitializer : Stack
{
	internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

	private ModuleUninitializer()
	{
		EventHandler handler = SingletonDomainUnload;
		AppDomain.CurrentDomain.DomainUnload += handler;
		// Both events share one handler; if both fire, the second finds the stack already emptied.
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	internal void AddHandler(EventHandler handler)
	{
		lock (this)
		{
			Push(handler);
		}
	}

	private void SingletonDomainUnload(object source, EventArgs arguments)
	{
		lock (this)
		{
			// Popping before invoking runs each handler once, last registered first.
			while (Count != 0)
			{
				((EventHandler)Pop())(source, arguments);
			}
		}
	}
}

internal static class ThisModule
{
}
