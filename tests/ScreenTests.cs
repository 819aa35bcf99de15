/*
 * These tests check what each scene shows when it loads and as time passes: the splash's
 * orientation and ads, the health, score and time carried into later stages, first-time
 * instructions, pausing, leaving with Escape and the background's sprite cycle. PlayerPrefs is
 * emptied only when a test begins, so values saved by one Start are still there at the next.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Play
{
	[Fact]
	public void SplashShowsTheBannerThenLoadsTheMenu()
	{
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Start("Splash");
		// The splash turns the screen to LandscapeLeft even from LandscapeRight. Its banner is
		// destroyed between 2.9 and 3.1 s, when the menu loads and the host reports that the run
		// has ended.
		Assert.Equal("LandscapeLeft", Seen("orientation"));
		Assert.Contains("ad: banner 320x50 at Bottom shown", Printed);
		Do("wait 2.9");
		Assert.DoesNotContain("destroyed", Printed);
		Do("wait 0.2");
		Assert.Contains("ad: banner 320x50 at Bottom destroyed", Printed);
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Assert.True(Ended);
	}

	[Fact]
	public void StageOneStartsAtFullHealthWithAnInterstitial()
	{
		// Adding the ads first gives stage one a banner to destroy before it shows its
		// interstitial.
		AdsAddDestroy.adddAds();
		Start("LevelOne_Firststage");
		Assert.Contains("ad: banner 320x50 at Bottom destroyed", Printed);
		Assert.Contains("ad: interstitial shown", Printed);
		Assert.Equal("1.00", Seen("HealthBar fill"));
		Assert.Equal("shown", Seen("EnemyLeft"));
		Assert.Equal("shown", Seen("EnemyRight"));
		foreach (string name in new[] { "enemydiedleft", "enemydiedright", "enemybeforediedleft", "enemybeforediedright", "coinleft", "coinright", "Arrowindication" })
		{
			Assert.Equal("hidden", Seen(name));
		}
	}

	[Fact]
	public void LaterStageStartsWithTheCarriedHealthScoreAndTime()
	{
		PlayerPrefs.SetFloat("levelfirsthealth", 40f);
		PlayerPrefs.SetInt("levelfirstscore", 3000);
		PlayerPrefs.SetFloat("secondcount", 3725f);
		Start("LevelOne_Secondstage");
		// A carried health of 40 shows as a fill of 0.40, and 3725 s splits into 1 h, 2 min and 5
		// s.
		Assert.Equal("0.40", Seen("HealthBar fill"));
		Assert.Equal("3000", Seen("Score text"));
		Assert.Equal("01:02:05", Seen("timeshower text"));
		foreach (string name in new[] { "EnemyLeft", "enemydiedleft", "enemydiedright", "enemybeforediedleft", "enemybeforediedright", "coinleft", "coinright", "goodjobanim" })
		{
			Assert.Equal("hidden", Seen(name));
		}
	}

	[Fact]
	public void InstructionsShowOnlyTheFirstTime()
	{
		Start("LevelOne_Firststage");
		Assert.Equal("shown", Seen("fightinstruction"));
		Do("wait 5.1");
		Assert.Equal("hidden", Seen("fightinstruction"));
		Assert.Equal("hidden", Seen("walkinstruction"));
		// Starting the stage again keeps the PlayerPrefs of the first start, so both instructions
		// stay hidden the second time.
		Start("LevelOne_Firststage");
		Assert.Equal("hidden", Seen("fightinstruction"));
		Assert.Equal("hidden", Seen("walkinstruction"));
	}

	[Fact]
	public void PauseFreezesTimeSoundsMovementAndCoroutines()
	{
		Start("LevelOne_Firststage");
		Do("press startMoving 1", "press gamePlayPause");
		Assert.Equal("play", Seen("PlayPause sprite"));
		Assert.Equal("stopped", Seen("sound jungleNightSound"));
		Assert.Equal("stopped", Seen("sound enenyArrowSound"));
		Assert.Equal("stopped", Seen("sound backgroundSound"));
		// While paused, six seconds move nothing: the timer stays at zero, the player stays at the
		// start x -5.00, and the instruction's timed hide does not run.
		Do("wait 6");
		Assert.Equal("00:00:00", Seen("timeshower text"));
		Assert.Equal("(-5.00, -2.50)", Seen("Player position"));
		Assert.Equal("shown", Seen("fightinstruction"));
		Do("press gamePlayPause");
		Assert.Equal("pause", Seen("PlayPause sprite"));
		Assert.Equal("playing", Seen("sound jungleNightSound"));
		Assert.Equal("playing", Seen("sound enenyArrowSound"));
		Assert.Equal("playing", Seen("sound backgroundSound"));
		Do("wait 5.1");
		Assert.Equal("00:00:05", Seen("timeshower text"));
		Assert.Equal("hidden", Seen("fightinstruction"));
		Assert.Equal("(7.29, -2.50)", Seen("Player position"));
	}

	[Fact]
	public void TimerShowsHoursMinutesAndSecondsFromTheCarriedCount()
	{
		PlayerPrefs.SetFloat("secondcount", 3719f);
		Start("LevelTwo_firststage");
		// 3719 s shows as 01:01:59, and one more second carries into the minutes as 01:02:00.
		Assert.Equal("01:01:59", Seen("timeshower text"));
		Do("wait 1");
		Assert.Equal("01:02:00", Seen("timeshower text"));
	}

	[Theory]
	[InlineData("LevelOne_Firststage")]
	[InlineData("LevelOne_Secondstage")]
	[InlineData("LevelTwo_firststage")]
	[InlineData("LevelTwo_secondstage")]
	[InlineData("LevelThreee_stagefirst")]
	[InlineData("LevelThreee_stagesecond")]
	[InlineData("LevelFour_stagefirst")]
	public void EscapeWhilePausedLoadsTheMenuRunning(string scene)
	{
		Start(scene);
		Do("press gamePlayPause", "key Escape");
		// Escape while paused loads nothing at once. The menu comes a moment later, with
		// Time.timeScale back at 1.
		Assert.Equal(scene, Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Ended);
	}

	[Fact]
	public void BackgroundCyclesItsSpritesWithTheFireOnTheThird()
	{
		Start("LevelOne_Firststage");
		Assert.Equal("background1", Seen("Background sprite"));
		Assert.Equal("playing", Seen("sound backgroundSound"));
		// The sprite changes between 0.65 and 0.75 s. By 1.05 s it is background3 with the fire
		// sound, and by 1.35 s it is back to background1.
		Do("wait 0.65");
		Assert.Equal("background1", Seen("Background sprite"));
		Do("wait 0.1");
		Assert.Equal("background2", Seen("Background sprite"));
		Assert.Equal("stopped", Seen("sound fireSound"));
		Do("wait 0.3");
		Assert.Equal("background3", Seen("Background sprite"));
		Assert.Equal("playing", Seen("sound fireSound"));
		Do("wait 0.3");
		Assert.Equal("background1", Seen("Background sprite"));
	}
}
