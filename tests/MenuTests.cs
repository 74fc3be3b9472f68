using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Main_menu_plays_opens_settings_and_more_games()
	{
		Scene.Load("MainMenu");
		Engine.Frame();
		Scene.Click("mSettings");
		Engine.Frame();
		Assert.True(Scene.Drawn("Audio") && Scene.Drawn("Graphics") && Scene.Drawn("System"));
		int quality = QualitySettings.GetQualityLevel();
		Scene.Click("Graphics");
		Scene.Click("Increase");
		Assert.Equal(quality + 1, QualitySettings.GetQualityLevel());
		Scene.Click("mBack");
		Engine.Frame();
		Assert.True(Scene.Drawn("mPlay"));
		Scene.Click("vicGames");
		Engine.Frame();
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.sollevan.carracing", Scene.Output(() => Scene.Click("moreGameIcons0")));
		Scene.Click("mBack");
		Engine.Frame();
		Scene.Click("mPlay");
		Assert.Equal("CarSelect", Application.levelRequested);
	}

	[Fact]
	public void Social_links_open_their_pages()
	{
		Scene.Load("MainMenu");
		Engine.Frame();
		Assert.Contains("open http://www.facebook.com/examplegamestudio", Scene.Output(() => Scene.Click("facebookTexture")));
		Assert.Contains("open http://www.twitter.com/examplegamestudio", Scene.Output(() => Scene.Click("twitterTexture")));
	}

	[Fact]
	public void Car_choice_steps_between_the_ends_and_loads_the_race()
	{
		Scene.Load("CarSelect");
		SCENE_GUI.index = 0;
		Engine.Frame();
		Scene.Click("prevButton");
		Assert.Equal("Red", Scene.Get<Renderer>("Car").material.name);
		for (int i = 0; i < 6; i++) Scene.Click("nextButton");
		Assert.Equal(4, SCENE_GUI.index);
		Assert.Equal("Black", Scene.Get<Renderer>("Car").material.name);
		Scene.Click("playButton");
		Assert.Equal("KhandalaScene4", Application.levelRequested);
		Engine.Frame();
		Assert.True(Scene.Drawn("loadingScreen") && !Scene.Drawn("playButton"));
	}

	[Fact]
	public void Game_over_shows_the_race_time_and_plays_again()
	{
		HUDScript.timeTaken = 61.25f;
		Scene.Load("GameOver");
		Engine.Frame();
		Assert.True(Scene.Drawn("1:1:25"));
		Scene.Click("Play Again");
		Assert.Equal("MainMenu", Application.levelRequested);
	}
}
