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
		Assert.Equal(1, Module1.cts);
		Assert.True(Module1.ctr);
		Assert.True(Module1.ctp);
		Assert.True(Module1.HandlersRegistered);

		Assert.Equal(0, Module1._atexit_m(&First));
		for (int i = 0; i < 40; i++)
		{
			Assert.Equal(0, Module1._atexit_m(&Middle));
		}
		Assert.Equal(0, Module1._atexit_m(&Last));
		Assert.Equal(64uL, Module1.cwa);

		Module1.OnDomainUnload(null, EventArgs.Empty);

		Assert.Equal("L" + new string('M', 40) + "F", ran.ToString());
		Assert.Equal(-1, Module1._atexit_m(&First));
	}
}
