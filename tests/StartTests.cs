using UnityEngine;
using Xunit;

public class StartTests : TestBase
{
	// The start, with no config server and the shipped settings.
	[Fact]
	public void SplashPassesThroughMainMenuToMenuPage()
	{
		Program.Run(20);
		Assert.Contains("Loaded scene MainMenu", output.ToString());
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.True(Find<FinalsizeScore>());
		Assert.True(Find<MainMenuScript>());
	}
}
