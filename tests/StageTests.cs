/*
 * These tests run each stage's ending and dangers: finishing after both kills, dying to each
 * killer, the stage-three archer death, hazards and the extra life, jumping, footsteps in the air
 * and the fat villain. A stage saves health and score under a key prefix that the next stage
 * reads, and the shared secondcount timer is carried from stage to stage.
 */
using UnityEngine;
using Xunit;

public class StageTests : Play
{
	[Theory]
	[InlineData("LevelOne_Firststage", "levelfirst", 100f, 2000, 3f, "levelfirst", "LevelOne_Secondstage")]
	[InlineData("LevelOne_Secondstage", "levelfirst", 70f, 2500, 13f, "levelsecond", "LevelTwo_firststage")]
	[InlineData("LevelTwo_firststage", "levelsecond", 70f, 2500, 13f, "levelthird", "LevelTwo_secondstage")]
	[InlineData("LevelTwo_secondstage", "levelthird", 70f, 2500, 13f, "levelfourth", "LevelThreee_stagefirst")]
	[InlineData("LevelThreee_stagefirst", "levelfourth", 70f, 2500, 13f, "levelfifth", "LevelThreee_stagesecond")]
	[InlineData("LevelThreee_stagesecond", "levelfifth", 70f, 2500, 13f, "levelsix", "LevelFour_stagefirst")]
	public void FinishAfterBothKillsSavesUnderTheNextStagesKeys(string scene, string from, float health, int score, float seconds, string to, string next)
	{
		// Every row carries 70 health and 500 score. The first stage's row expects 100 and 2000,
		// so that stage does not start from them. Later rows keep 70 and add two 1000-coin kills
		// to reach 2500.
		PlayerPrefs.SetFloat(from + "health", 70f);
		PlayerPrefs.SetInt(from + "score", 500);
		PlayerPrefs.SetFloat("secondcount", 10f);
		Start(scene);
		Walk();
		// Touching the finish before the kills does nothing: after 1.1 s the scene and secondcount
		// are unchanged.
		Do("touch levelfinish", "wait 1.1");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(10f, PlayerPrefs.GetFloat("secondcount"));
		Kill("right", "EnemyRight");
		Kill("left", "EnemyLeft");
		// After the kills, the next stage loads between 0.9 and 1.1 s after the finish is touched.
		Do("touch levelfinish", "wait 0.9");
		Assert.Equal(scene, Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(health, PlayerPrefs.GetFloat(to + "health"));
		Assert.Equal(score, PlayerPrefs.GetInt(to + "score"));
		Assert.True(PlayerPrefs.GetFloat("secondcount") > seconds);
	}

	[Theory]
	[InlineData("LevelOne_Secondstage", "levelfirst", "EnemyRight", 0.5f, "DiedWithArrow")]
	[InlineData("LevelThreee_stagefirst", "levelfourth", "dangerwholeright", 0.7f, "DiedWithDanger")]
	[InlineData("LevelThreee_stagesecond", "levelfifth", "Snake", 0.3f, "DiedWithSnake")]
	[InlineData("LevelFour_stagefirst", "levelsix", "fatvillen", 0.5f, "DiedWithFatVillen")]
	[InlineData("LevelTwo_firststage", "levelsecond", "createrleft", 0.5f, "DiedWithArrow")]
	[InlineData("LevelTwo_secondstage", "levelthird", "createrright", 0.5f, "DiedWithArrow")]
	[InlineData("LevelThreee_stagefirst", "levelfourth", "createrleft", 0.5f, "DiedWithArrow")]
	[InlineData("LevelThreee_stagesecond", "levelfifth", "createrright", 0.5f, "DiedWithArrow")]
	public void DeathLoadsItsSceneWithTheScoreAndTime(string scene, string from, string killer, float delay, string died)
	{
		PlayerPrefs.SetFloat(from + "health", 1.5f);
		PlayerPrefs.SetInt(from + "score", 500);
		PlayerPrefs.SetFloat("secondcount", 61f);
		Start(scene);
		// The generator touch makes the fat villain appear for the stage-four row. With 1.5
		// health, one touch of the killer is fatal, and the death scene loads within 0.05 s either
		// side of the row's delay.
		Do("touch fatvillengenerater", "touch " + killer, "wait " + (delay - 0.05f));
		Assert.Equal(scene, Application.loadedLevelName);
		Do("wait 0.1");
		Assert.Equal(died, Application.loadedLevelName);
		Assert.Equal(500, PlayerPrefs.GetInt("DiedScore"));
		// The carried 61 s is saved as 00:01:01 under gameplayedtime, and the carried score is
		// saved as DiedScore.
		Assert.Equal("00:01:01", PlayerPrefs.All["gameplayedtime"]);
		Assert.True(Ended);
	}

	[Fact]
	public void RightArcherKillInStageThreePlaysTheLeftDeath()
	{
		PlayerPrefs.SetFloat("levelfourthhealth", 10f);
		Start("LevelThreee_stagefirst");
		Do("touch EnemyRight");
		Assert.Equal("1", Seen("Player playerdiedleft"));
		Assert.Null(Seen("Player playerdiedright"));
	}

	[Fact]
	public void HazardsCostHealthAndTheLifeRestoresItOnce()
	{
		PlayerPrefs.SetFloat("levelfourthhealth", 50f);
		Start("LevelThreee_stagefirst");
		// From 50, two hazard touches leave 0.46. The life refills the bar and is removed, so
		// after one more hazard, touching it again only prints that it is gone and the fill stays
		// at 0.98.
		Do("touch createrleft", "touch createrright", "wait 0.1");
		Assert.Equal("0.46", Seen("HealthBar fill"));
		Do("touch Playerlife", "wait 0.1");
		Assert.Equal("1.00", Seen("HealthBar fill"));
		Assert.Equal("playing", Seen("sound lifeSound"));
		Assert.Null(Seen("Playerlife"));
		Do("touch createrleft", "touch Playerlife", "wait 0.1");
		Assert.Equal("0.98", Seen("HealthBar fill"));
		Assert.Contains("Playerlife is not there", Printed);
	}

	[Fact]
	public void JumpLiftsTheGroundedPlayerOnceIn1_3Seconds()
	{
		Start("LevelThreee_stagefirst");
		// The first wait lets the player land. Half a second after the jump it is above -1.5, and
		// 1.15 s after it is back at -2.50. A jump 1.15 s after the last one is ignored, while one
		// 1.45 s after it lifts the player again.
		Do("wait 0.1", "press playerJump 1", "wait 0.5");
		Assert.True(PlayerBody.transform.position.y > -1.5f);
		Do("wait 0.65");
		Assert.Equal("(-5.00, -2.50)", Seen("Player position"));
		Do("press playerJump 1", "wait 0.3");
		Assert.Equal("(-5.00, -2.50)", Seen("Player position"));
		Do("press playerJump 1", "wait 0.3");
		Assert.True(PlayerBody.transform.position.y > -1.5f);
	}

	[Fact]
	public void NoFootstepsStartInTheAirUntilAStandingTrigger()
	{
		Start("LevelFour_stagefirst");
		// Moving right in the air starts no footsteps. Only the standing trigger starts them, and
		// it leaves the body kinematic.
		Do("wait 0.1", "press playerJump 1", "press startMoving 1", "wait 0.3");
		Assert.Equal("stopped", Seen("sound footstepsSound"));
		Do("touch rightwalkforstanding", "wait 0.1");
		Assert.Equal("playing", Seen("sound footstepsSound"));
		Assert.True(PlayerBody.isKinematic);
	}

	[Fact]
	public void FatVillainAppearsFightsAndDiesForTheCongratulation()
	{
		PlayerPrefs.SetFloat("levelsixhealth", 70f);
		PlayerPrefs.SetInt("levelsixscore", 500);
		Start("LevelFour_stagefirst");
		Assert.Equal("hidden", Seen("fatvillen"));
		Assert.Equal("hidden", Seen("fivetcoin"));
		Do("touch fatvillengenerater");
		Assert.Equal("shown", Seen("fatvillen"));
		Assert.Equal("fatvillenplay", Seen("fatvillen triggers"));
		Do("touch fatvillenplay");
		Assert.Equal("playing", Seen("sound fatvillenHitSound"));
		Assert.Equal("playing", Seen("sound fatvillenAfraidSound"));
		Assert.Equal("1", Seen("fatvillen playfatvillen"));
		Do("touch fatvillenpause");
		Assert.Equal("stopped", Seen("sound fatvillenHitSound"));
		Assert.Equal("0", Seen("fatvillen playfatvillen"));
		Do("touch fightright");
		// Six hits put the villain into its before-died state. After it returns, two more hits
		// remove it and drop the five-thousand coin. Touching the finish adds the coin at once,
		// making 5500 before the congratulation scene loads.
		Hit("fatvillen", 6);
		Assert.Equal("hidden", Seen("fatvillen"));
		Assert.Equal("shown", Seen("fatvillenbeforedied"));
		Do("wait 2.1");
		Hit("fatvillen", 1);
		Assert.Equal("shown", Seen("fatvillen"));
		Hit("fatvillen", 1);
		Assert.Null(Seen("fatvillen"));
		Assert.Equal("shown", Seen("fatvillendied"));
		Assert.Equal("shown", Seen("fivetcoin"));
		Assert.Equal("fivethousandcoin", Seen("fivetcoin state"));
		Do("touch levelfinish");
		Assert.Equal(70f, PlayerPrefs.GetFloat("levelsixhealth"));
		Assert.Equal(5500, PlayerPrefs.GetInt("levelsixscore"));
		Do("wait 1.1");
		Assert.Equal("congratulation", Application.loadedLevelName);
		Assert.Equal(5500, PlayerPrefs.GetInt("DiedScore"));
	}
}
