/*
 * Checks that the splash is partly faded after 30 frames and that MainMenu has loaded after 70.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashFadesThenLoadsMainMenu()
	{
		Fresh.Start("SplashScreen");
		Renderer quad = GameObject.Find("Splash").GetComponent<Renderer>();

		Host.Frames(30);
		Assert.Equal("SplashScreen", Application.loadedLevelName);
		// Halfway through, the splash quad's alpha is between 0.4 and 0.6 and the scene has not
		// changed yet.
		Assert.InRange(quad.material.color.a, 0.4f, 0.6f);

		Host.Frames(40);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
