/*
 * The splash stays at level 0 until just past one second, then level 1 holds the MenuManager.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play {
	[Fact]
	public void SplashOpensTheMenuAfterOneSecond ()
	{
		Run ("wait 0.95");
		Assert.Equal (0, Application.loadedLevel);
		Run ("wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shown ("MenuManager"));
	}
}
