/*
 * Checks that loading Module1 sets its start-up flags once. It then fills the at-exit table past a
 * doubling and runs the table through the domain-unload handler.
 */
using System;
using System.Text;
using Xunit;

public class ModuleStartTests
{
	private static readonly StringBuilder ran = new StringBuilder();

	private static void First()
	{
		ran.Append('F');
	}

	private static void Middle()
	{
		ran.Append('M');
	}

	private static void Last()
	{
		ran.Append('L');
	}

	[Fact]
	public unsafe void ModuleLoadsAndItsUnloadRunsTheAtExitTableLastFirst()
	{
		Assert.Equal(1, Module1.RegisteredFlag);
		Assert.Equal(1, Module1.ModuleLoadCount);
		Assert.True(Module1.ProcessInitialized);
		Assert.True(Module1.DefaultDomainEntered);
		Assert.True(Module1.HandlersRegistered);

		Assert.Equal(0, Module1._atexit_m(&First));
		for (int i = 0; i < 40; i++)
		{
			Assert.Equal(0, Module1._atexit_m(&Middle));
		}
		Assert.Equal(0, Module1._atexit_m(&Last));
		// Forty-two entries leave a capacity of 64.
		Assert.Equal(64uL, Module1.__exit_list_size_m);

		Module1.OnDomainUnload(null, EventArgs.Empty);

		// The table runs newest first: L, forty M, then F. Afterwards the zeroed table refuses new
		// entries.
		Assert.Equal("L" + new string('M', 40) + "F", ran.ToString());
		Assert.Equal(-1, Module1._atexit_m(&First));
	}
}
