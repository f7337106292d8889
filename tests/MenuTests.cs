/*
 * Checks the loading screen and main menu through the example's commands: the single interstitial
 * on loading, the menu's sliding elements and sounds, the Play, Rate and More buttons, the Escape
 * exit panel and the stored Music setting on each screen. Positions are read from the anchored
 * positions that LeanTween moves. Sounds, ads, opened pages and quitting are read from printed
 * lines.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LoadingScreenShowsOneInterstitialThenTheMenu()
	{
		// 60 frames are enough for the loading screen to show its one ad and load the menu.
		Run("wait 1");

		Assert.Equal(1, Printed("StartApp ad shown"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuOpensWithStaggeredSlidesSoundsAndSpinningModel()
	{
		Run("pref Music 1", "wait 1.5");
		Assert.True(AudioListener.pause);
		Assert.Equal(2, Printed("StartApp initialised"));
		Assert.Equal(new Vector3(0, -500, 0), Ui("title"));
		Assert.Equal(new Vector3(0, 0, 0), Ui("sound"));

		Run("wait 2.5");

		Assert.Equal(new Vector3(-410, 0, 0), Ui("play"));
		Assert.Equal(new Vector3(-410, 0, 0), Ui("rate"));
		Assert.Equal(new Vector3(-410, 0, 0), Ui("more"));
		Assert.Equal(new Vector3(767, 0, 0), Ui("sound"));
		// The title's drop, four delayed button sounds and the music player's clip, once.
		Assert.Equal(6, Printed("sound sound (muted)"));
		// 239 turns of 0.1 degree about y make 23.9 degrees, giving a forward of (sin, 0, cos) of
		// that angle.
		double turned = 0.1 * 239 * Math.PI / 180;
		AssertNear(new Vector3((float)Math.Sin(turned), 0, (float)Math.Cos(turned)), Find("model").transform.forward, 0.001f);
	}

	[Fact]
	public void PlayClicksAndOpensTheSelection()
	{
		Open(1);

		Run("click Play", "wait 0.05");

		Assert.Equal(1, Printed("sound heavy_switch_click"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages()
	{
		Open(1);

		Run("click Rate", "click More");

		Assert.Equal(2, Printed("sound heavy_switch_click"));
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/details?id=com.example.app"));
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/developer?id=Example+Studio"));
	}

	[Fact]
	public void EscapeSlidesTheExitPanelOnlyUntilNo()
	{
		Open(1);
		Run("wait 4", "key Escape", "wait 1");
		Assert.Equal(new Vector3(410, 0, 0), Ui("extit"));
		Assert.Equal(new Vector3(0, 0, 0), Ui("play"));
		Assert.Equal(new Vector3(0, 0, 0), Ui("sound"));

		// Escape while the exit panel is out must leave everything where it is. Only NO slides the
		// panel back and returns the buttons and sound control.
		Run("key Escape", "wait 1");
		Assert.Equal(new Vector3(410, 0, 0), Ui("extit"));
		Assert.Equal(new Vector3(0, 0, 0), Ui("play"));

		Run("click NO", "wait 1");
		Assert.Equal(new Vector3(0, 0, 0), Ui("extit"));
		Assert.Equal(new Vector3(-410, 0, 0), Ui("more"));
		Assert.Equal(new Vector3(767, 0, 0), Ui("sound"));

		Run("key Escape", "wait 1");
		Assert.Equal(new Vector3(410, 0, 0), Ui("extit"));
		Assert.Equal(3, Printed("StartApp ad shown"));

		Run("click YES");
		Assert.Equal(1, Printed("quit"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void EachScreenAppliesTheStoredMusicSetting()
	{
		// The menu leaves audio as it is for values other than 0 and 1; the other screens pause it.
		Run("pref Music 2");
		Open(1);
		Assert.False(AudioListener.pause);
		Run("click Play", "wait 0.05");
		Assert.True(AudioListener.pause);
		// Escape on the selection screen goes back to the menu.
		Run("key Escape", "wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(AudioListener.pause);

		Run("pref Music 0", "click Play", "wait 0.05");
		Assert.False(AudioListener.pause);
		Run("pref Music 1", "click scene1", "wait 0.05");
		Assert.True(AudioListener.pause);
		Run("pref Music 0", "click paused_menu", "wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(AudioListener.pause);
	}
}
