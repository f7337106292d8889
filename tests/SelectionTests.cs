/*
 * Tests the level-selection screen opened as scene 2: its timed opening animation, the Escape key
 * and the three level buttons. Each test drives the game through commands passed to Run, then
 * asserts on object state, UI positions, the loaded level and printed lines.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
	[Fact]
	public void SelectionOpensWithSlidesRisingButtonsOnePulseArrowsAndBlinkingLinks()
	{
		Run("pref Music 1");
		Open(2);
		// With music enabled, opening the screen leaves the audio listener paused.
		Assert.True(AudioListener.pause);
		Run("wait 2.8");
		Assert.False(Find("a1").activeSelf);
		Assert.Equal(1f, Find("alpha_btn").transform.localScale.x, 3);

		// At 3.5 seconds all three arrows show and the buttons have grown past scale 1.2,
		// mid-pulse.
		Run("wait 0.7");
		Assert.True(Find("a1").activeSelf && Find("a2").activeSelf && Find("a3").activeSelf);
		Assert.True(Find("alpha_btn").transform.localScale.x > 1.2f);
		Assert.True(Find("charlie_btn").transform.localScale.x > 1.2f);

		// By 7.5 seconds the slides sit at their final positions and each button is back near
		// scale 1.
		Run("wait 4");
		Assert.Equal(new Vector3(1040, 0, 0), Ui("alpha"));
		Assert.Equal(new Vector3(0, -630, 0), Ui("bravo"));
		Assert.Equal(new Vector3(-590, 0, 0), Ui("charlie"));
		foreach (string button in new[] { "alpha_btn", "bravo_btn", "charlie_btn" })
		{
			Assert.Equal(new Vector3(0, 280, 0), Ui(button));
			Assert.Equal(1f, Find(button).transform.localScale.x, 1);
		}
		// Sampling over 60 frames catches the link's blink peak whichever frame it lands on.
		float largest = 0;
		for (int frame = 0; frame < 60; frame++)
		{
			Host.Frame();
			largest = System.Math.Max(largest, Find("GameLink_3").transform.localScale.x);
		}
		Assert.True(largest > 1.2f);
	}

	[Fact]
	public void EscapeGoesBackToTheMenu()
	{
		Open(2);

		Run("key Escape", "wait 0.05");

		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("scene1", 4)]
	[InlineData("scene2", 5)]
	[InlineData("scene3", 6)]
	public void PickingALevelShowsAnAdAndTheLoadingCircle(string button, int level)
	{
		Open(2);

		Run("click " + button);
		// The loading circle must appear from the click alone, before any wait.
		Assert.True(Find("moving_circle").activeSelf);
		Run("wait 0.05");

		// An exact count of 1 fails if the ad or click sound fires twice.
		Assert.Equal(1, Printed("StartApp ad shown"));
		Assert.Equal(1, Printed("sound heavy_switch_click"));
		Assert.Equal(level, Application.loadedLevel);
	}
}
