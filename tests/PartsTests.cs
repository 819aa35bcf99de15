/*
 * These tests build a Stats and its bar by writing private fields through reflection, and switch
 * the player's sprite colliders through the host.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Play
{
	[Fact]
	public void StatsKeepsItsValueWithinRangeAndFillsTheBar()
	{
		Image image = new GameObject("bar").AddComponent<Image>();
		BarScripts bar = image.gameObject.AddComponent<BarScripts>();
		Set(bar, "content", image);
		Stats stats = new Stats();
		Set(stats, "bar", bar);
		Set(stats, "maxVal", 100f);
		Set(stats, "currentVal", 150f);
		// Initialise clamps the set 150 down to maxVal 100, so the bar is full. Later, 25 of 100
		// gives a fill of 0.25.
		stats.Initialise();
		Assert.Equal(100f, stats.CurrentVal);
		Assert.Equal(1f, image.fillAmount);
		stats.CurrentVal = -20f;
		Assert.Equal(0f, stats.CurrentVal);
		stats.CurrentVal = 25f;
		Assert.Equal(0.25f, image.fillAmount);
	}

	[Fact]
	public void SetColliderForSpriteTurnsOnThatColliderAndOffTheLast()
	{
		Start("LevelOne_Firststage");
		Do("press SetColliderForSprite 2");
		Assert.Equal("off", Seen("Player collider 0"));
		Assert.Equal("on", Seen("Player collider 2"));
		Do("press SetColliderForSprite 1");
		Assert.Equal("off", Seen("Player collider 2"));
		Assert.Equal("on", Seen("Player collider 1"));
	}
}
