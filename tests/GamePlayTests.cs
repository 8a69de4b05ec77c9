/*
 * Tests the GamePlay scene frame by frame. Each test loads the scene, then adjusts PlayerPrefs,
 * transforms or static fields. It fires OnTriggerEnter and other messages straight through
 * SendMessage, without relying on collisions. It steps the Engine by chosen amounts, so each
 * expected value can be worked out by hand. Rotations are read through transform.up, whose x is
 * −sin and y is cos of the angle turned about z.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : TestBase
{
	[Theory]
	[InlineData(0, 3, 0.2f, 5f, 400f, 57f)]
	[InlineData(1, 22, 0.8f, 6.2f, 600f, 70f)]
	public void PlayerStartsInItsSizeBandMovesAndStaysInTheArena(int watchvideo, int eatvalue, float size, float speed, float spin, float fieldOfView)
	{
		PlayerPrefs.SetInt("watchvideo", watchvideo);
		Load("GamePlay");
		Movement player = Find<Movement>();
		Assert.Equal(eatvalue, PlayerPrefs.GetInt("eatvalue"));
		Assert.Equal(size, player.spinnersizevalue);
		Assert.Equal(speed, player.playerspeed);
		Assert.Equal(spin, Rotatespinner.speed);
		// After one step the camera has gone 1/30 of the way toward the band's value, for example
		// 60 + (57 − 60) / 30 = 59.9.
		Assert.Equal(60 + (fieldOfView - 60) / 30, player.cam.fieldOfView, 4);
		player.x = 1;
		player.y = 2;
		// With x = 1, y = 2 and a 0.1 s step, the player moves speed × 0.1 and speed × 0.2, that
		// is 0.5 and 1.0 at speed 5.
		Engine.Step(0.1f);
		Assert.Equal(speed * 0.1f, player.transform.position.x, 4);
		Assert.Equal(speed * 0.2f, player.transform.position.y, 4);
		splitobj.splitsobj.split = true;
		// A position far outside is pulled back to the same fixed point in both bands.
		player.transform.position = new Vector3(500, -500, 0);
		Engine.Step(0.1f);
		Assert.Equal(new Vector3(161.4f, -122.37f, 0), player.transform.position);
	}

	[Fact]
	public void SpinnerTurnsAtItsSpeed()
	{
		Load("GamePlay");
		// 400 degrees per second over one 1/30 s frame is about 13.33 degrees about z.
		double angle = 400 / 30.0 * Math.PI / 180;
		Vector3 up = Find<Rotatespinner>().transform.up;
		Assert.Equal(-Math.Sin(angle), up.x, 4);
		Assert.Equal(Math.Cos(angle), up.y, 4);
	}

	// Patrol heads up toward AI1PointOne; a player 20 units below draws it down.
	[Fact]
	public void SpinnerPatrolsAndChasesThePlayerWithinRange()
	{
		Load("GamePlay");
		Transform ai = Find<MovingScript>("AI1").transform;
		Assert.True(ai.position.y > 0);
		Find<Movement>().transform.position = new Vector3(40, -20, 0);
		Run(1);
		Assert.True(ai.position.y < 0);
	}

	[Theory]
	[InlineData("AI1", "AI2")]
	[InlineData("AI2", "AI1")]
	public void SmallerSpinnerIsEatenAndRespawnsAtItsParent(string receiver, string other)
	{
		Load("GamePlay");
		MovingScript small = Find<MovingScript>("AI1"), big = Find<MovingScript>("AI2");
		small.transform.localScale = Vector3.one * 0.1f;
		// Either spinner may receive the trigger; only the scales decide which one is eaten.
		Find<MovingScript>(receiver).gameObject.SendMessage("OnTriggerEnter", Find<Collider>(other));
		Assert.True(big.gameObject.activeSelf);
		Assert.True(big.parent.activeSelf);
		// The eaten spinner is still inactive at 4.9 s and is back by 5.1 s, at its parent's
		// position.
		Engine.Step(4.9f);
		Assert.False(small.gameObject.activeSelf);
		Assert.False(small.parent.activeSelf);
		Engine.Step(0.2f);
		Assert.True(small.gameObject.activeSelf);
		Assert.True(small.parent.activeSelf);
		Assert.Equal(small.parent.transform.position, small.transform.position);
	}

	// A stored size on a band's lower edge belongs to that band.
	[Fact]
	public void SpinnerSizeFollowsItsBandIncludingTheEdge()
	{
		Load("GamePlay");
		MovingScript ai = Find<MovingScript>("AI1");
		// 42 lies in the band that gives 1.2; 30 sits exactly on a band's lower edge and gets that
		// band's size of 1.
		PlayerPrefs.SetFloat("AI1", 42);
		Engine.Step(1f / 30);
		Assert.Equal(1.2f, ai.spinnersizevalue);
		PlayerPrefs.SetFloat("AI1", 30);
		Engine.Step(1f / 30);
		Assert.Equal(1f, ai.spinnersizevalue);
	}

	[Fact]
	public void PlayerEatsAnEqualSpinner()
	{
		Load("GamePlay");
		MovingScript ai = Find<MovingScript>("AI1");
		// An equal scale lets the player eat the AI: kills becomes 1 and eatvalue rises by 5 from
		// the starting 3.
		ai.transform.localScale = Find<Movement>().transform.localScale;
		ai.gameObject.SendMessage("OnTriggerEnter", Find<Collider>("Player"));
		Assert.Equal(1, PlayerPrefs.GetInt("kills"));
		Assert.Equal(8, PlayerPrefs.GetInt("eatvalue"));
		Assert.False(ai.gameObject.activeSelf);
		Engine.Step(5.1f);
		Assert.True(ai.gameObject.activeSelf);
		Assert.Equal(ai.parent.transform.position, ai.transform.position);
	}

	[Theory]
	[InlineData(1, 3)]
	[InlineData(9, 9)]
	public void BiggerSpinnerEatsThePlayerAndTheGameEnds(int previousBest, int best)
	{
		Load("GamePlay");
		PlayerPrefs.SetInt("besteatvalue", previousBest);
		MovingScript ai = Find<MovingScript>("AI1");
		ai.transform.localScale = Vector3.one * 2;
		ai.gameObject.SendMessage("OnTriggerEnter", Find<Collider>("Player"));
		// lasteatvalue is the player's 3, and besteatvalue keeps the larger of it and the stored
		// best: a best of 1 becomes 3, and 9 stays 9.
		Assert.Equal(3, PlayerPrefs.GetInt("lasteatvalue"));
		Assert.Equal(best, PlayerPrefs.GetInt("besteatvalue"));
		// MenuPage loads about 2 s after the player is eaten.
		Engine.Step(1.9f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Engine.Step(0.2f);
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Player", 125)]
	[InlineData("AI1", 100)]
	public void CoinPaysOnlyThePlayer(string toucher, int coins)
	{
		PlayerPrefs.SetInt("collectedcoins", 100);
		Load("GamePlay");
		Find<CoinScript>().gameObject.SendMessage("OnTriggerEnter", Find<Collider>(toucher));
		// Only the Player collider pays, 25 coins; a touch from an AI leaves 100.
		Assert.Equal(coins, PlayerPrefs.GetInt("collectedcoins"));
	}

	[Fact]
	public void PowerUpSpinsThePlayerFastForThreeSeconds()
	{
		Load("GamePlay");
		Transform player = Find<Rotatespinner>().transform;
		Find<powerpointscript>().gameObject.SendMessage("OnTriggerEnter", Find<Collider>("Player"));
		// One second into the power-up, a 0.01 s frame from identity turns 20 degrees, that is
		// 2000 degrees per second. Two seconds later the speed is back to 400.
		Run(1);
		player.rotation = Quaternion.identity;
		Engine.Step(0.01f);
		Assert.Equal(-Math.Sin(20 * Math.PI / 180), player.up.x, 4);
		Engine.Step(2);
		Assert.Equal(400, Rotatespinner.speed);
	}

	[Fact]
	public void ScoreboardListsScoresAndMarksTheTopOne()
	{
		Load("GamePlay");
		// AI1's TextMesh shows 64.9, while the board shows the whole number 64, ranks it first and
		// colors it red.
		Find<MovingScript>("AI1").gameObject.AddComponent<rotate>().scales = new[] { 64.9f };
		PlayerPrefs.SetFloat("AI2", 2);
		Engine.Step(1f / 30);
		Assert.Equal("64.9", Find<TextMesh>("AI1").text);
		UILabel[] labels = Find<DisplayNames>().textboard;
		Assert.Equal(new[] { "You 3", "AI1 64", "AI2 2" }, labels.Select(label => label.text));
		Assert.Equal(new[] { Color.black, Color.red, Color.black }, labels.Select(label => label.color));
		Assert.Contains("0ishigh", output.ToString());
	}

	[Fact]
	public void AiSpinsAndPlayerStartsAtAPresetPosition()
	{
		Load("GamePlay");
		Assert.Equal(Math.Cos(300 / 30.0 * Math.PI / 180), Find<rotateAI>().transform.up.y, 4);
		// Twenty starts from two entries each: the last entry is picked too.
		GameObject first = new GameObject("First"), second = new GameObject("Second");
		first.transform.position = new Vector3(5, 6, 0);
		rotateplayer[] starts = new rotateplayer[20];
		for (int i = 0; i < starts.Length; i++)
		{
			starts[i] = Add<rotateplayer>("Start" + i);
			starts[i].positions = new[] { first, second };
			starts[i].gameObject.AddComponent<rotate>().scales = new[] { 1f, 2f };
		}
		Engine.Step(1f / 30);
		Assert.All(starts, start => Assert.Contains(start.transform.position, new[] { first.transform.position, second.transform.position }));
		Assert.Contains(starts, start => start.transform.position.Equals(second.transform.position));
		// rotate writes the drawn scale to PlayerPrefs under each start's name, and at least one
		// start draws 2.
		Assert.Contains(starts, start => PlayerPrefs.GetFloat(start.name) == 2);
	}

	[Fact]
	public void HudShowsFrameTimeAndKeepsTheCursorVisible()
	{
		Load("GamePlay");
		// 3.3 ms is 1000 / 300, shown next to 300 fps.
		Assert.Contains("3.3 ms (300 fps)", GUI.drawn);
		Cursor.visible = false;
		Engine.Step(1f / 30);
		Assert.True(Cursor.visible);
	}

	[Theory]
	[InlineData("parentsone", 10)]
	[InlineData("parentstwo", -10)]
	public void ParentsMethodsHeadForTheirPoint(string method, float pointY)
	{
		Load("GamePlay");
		Transform ai = Find<MovingScript>("AI1").transform;
		float y = ai.position.y;
		ai.gameObject.SendMessage(method);
		// One call moves the AI fixedDeltaTime of the way toward the point's y; for example from 0
		// toward 10 it moves by 0.02 × 10 = 0.2.
		Assert.Equal(y + (pointY - y) * Time.fixedDeltaTime, ai.position.y, 4);
	}
}
