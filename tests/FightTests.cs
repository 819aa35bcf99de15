/*
 * Fight tests load a stage through the host, send it press, touch and wait commands with Do and
 * Hit, and read back what it shows with Seen, where null means the object is gone from the screen.
 * An attack lands only after that side's attack detector and its fight trigger have both been
 * touched, and not while paused.
 */
using UnityEngine;
using Xunit;

public class FightTests : Play
{
	[Fact]
	public void PlayerWalksAtSpeedFiveInsideTheCamera()
	{
		Start("LevelOne_Firststage");
		// Speed five follows from the start at x -5.00 seen in the pause test: half a second later
		// x is -2.50.
		Do("press startMoving 1", "wait 0.5");
		Assert.Equal("(-2.50, -2.50)", Seen("Player position"));
		Assert.Equal("playing", Seen("sound footstepsSound"));
		Assert.Equal("1", Seen("Player rightspeed"));
		// Another 2.5 s at speed five would reach x 10.00, so stopping at 7.29 shows that the walk
		// is held inside a bound.
		Do("wait 2.5");
		Assert.Equal("(7.29, -2.50)", Seen("Player position"));
		Do("press startMoving 0", "wait 0.1", "press moveLeft 1");
		Assert.Equal("(7.21, -2.50)", Seen("Player position"));
		Do("press moveRight 1");
		Assert.Equal("RightWalk", Seen("Player state"));
	}

	[Fact]
	public void RightInputBringsTheLeftArcherAfterAHundredSteps()
	{
		Start("LevelOne_Secondstage");
		// Right input for 2 s is 100 physics steps, so the archer is still hidden at 1.9 s and has
		// appeared by 2.0 s.
		Do("press startMoving 1", "wait 1.9");
		Assert.Equal("hidden", Seen("EnemyLeft"));
		Do("wait 0.1");
		Assert.Equal("shown", Seen("EnemyLeft"));
		Assert.Equal("Kill both enemies", Seen("playerinstruction text"));
		Do("wait 5");
		Assert.Equal("", Seen("playerinstruction text"));
	}

	[Fact]
	public void HitsInTheZoneRespawnTheArcherAtThreeAndKillItAtZero()
	{
		Start("LevelOne_Firststage");
		// Two hits put the archer into its before-died state, and it returns about two seconds
		// later. Two more hits then remove it and drop a thousand coin, whose score is added half
		// a second later.
		Do("touch rightattackdetector", "touch fightright");
		Hit("EnemyRight", 2);
		Assert.Equal("hidden", Seen("EnemyRight"));
		Assert.Equal("shown", Seen("enemybeforediedright"));
		Do("wait 1.9");
		Assert.Equal("hidden", Seen("EnemyRight"));
		Do("wait 0.2");
		Assert.Equal("shown", Seen("EnemyRight"));
		Assert.Equal("hidden", Seen("enemybeforediedright"));
		Hit("EnemyRight", 1);
		Assert.Equal("shown", Seen("EnemyRight"));
		Hit("EnemyRight", 1);
		Assert.Null(Seen("EnemyRight"));
		Assert.Equal("shown", Seen("coinright"));
		Assert.Equal("thousandcoin", Seen("coinright state"));
		Assert.Equal("0", Seen("Score text"));
		Do("wait 0.5");
		Assert.Equal("1000", Seen("Score text"));
		Assert.Equal("hidden", Seen("coinright"));
	}

	[Fact]
	public void SecondLeftAttackInStageOneLands()
	{
		Start("LevelOne_Firststage");
		Do("touch leftattackdetector", "touch fightleft");
		Hit("EnemyLeft", 2);
		Assert.Equal("hidden", Seen("EnemyLeft"));
	}

	[Fact]
	public void ContactOutsideTheZoneCostsHealthAndAnAttackThereLandsNothing()
	{
		Start("LevelOne_Firststage");
		// Each contact without the detector lowers the fill, first to 0.90 and then to 0.84.
		// Facing right without the detector lands nothing, so neither the fill nor the archer
		// changes.
		Do("touch EnemyLeft", "wait 0.1");
		Assert.Equal("0.90", Seen("HealthBar fill"));
		Do("touch EnemyRight", "wait 0.1");
		Assert.Equal("0.84", Seen("HealthBar fill"));
		Do("touch fightright");
		Hit("EnemyRight", 2);
		Do("wait 0.1");
		Assert.Equal("0.84", Seen("HealthBar fill"));
		Assert.Equal("shown", Seen("EnemyRight"));
	}

	[Fact]
	public void NoAttackBeforeAFacingTriggerOrWhilePaused()
	{
		Start("LevelOne_Firststage");
		Do("touch rightattackdetector");
		Hit("EnemyRight", 2);
		Assert.Equal("shown", Seen("EnemyRight"));
		Assert.Null(Seen("Player fightright"));
		Do("touch fightright", "press gamePlayPause");
		Hit("EnemyRight", 2);
		Assert.Equal("shown", Seen("EnemyRight"));
		Assert.Null(Seen("Player fightright"));
	}

	[Fact]
	public void BothKillsShowTheExitArrowAndTheMessageBoard()
	{
		Start("LevelOne_Secondstage");
		Walk();
		Kill("right", "EnemyRight");
		Kill("left", "EnemyLeft");
		Do("wait 0.1");
		Assert.Equal("shown", Seen("Arrowindication"));
		Assert.Equal("playing", Seen("sound arrowIndicationSound"));
		Assert.Equal("shown", Seen("goodjobanim"));
		Assert.Equal("playing", Seen("sound boardSound"));
		Do("wait 0.5");
		Assert.Equal("1", Seen("goodjobanim msgshow"));
		Do("wait 2.5");
		Assert.Equal("hidden", Seen("goodjobanim"));
	}
}
