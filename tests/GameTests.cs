// Plays the game's jobs through the start's own levels and the engine stand-in's frame loop.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests
{
	/// <summary>
	/// Find sees only active objects and returns the first match in creation order; an absent or
	/// inactive name gives null, and then GetComponent throws.
	/// </summary>
	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	static PlayerControl Player => Get<PlayerControl>("Player");
	static globalScript Globals => Get<globalScript>("Globateer");
	/// <summary>
	/// Clones are counted only under their name with "(Clone)" appended.
	/// </summary>
	static int Count(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == name);

	/// <summary>
	/// Start's frame builds the menu; LoadLevel(1) is then served by the next frame, which clears
	/// every object and builds the game.
	/// </summary>
	static void Play()
	{
		Levels.Start();
		Application.LoadLevel(1);
		Levels.Run(1);
	}

	/// <summary>
	/// The player is put 2 below the station's centre at (0, 8); U is held for one frame and
	/// released in the next.
	/// </summary>
	static void Dock()
	{
		Player.transform.position = new Vector3(0, 6, 0);
		Levels.Run(1, KeyCode.U);
		Levels.Run(1);
	}

	[Fact]
	public void MenuDriftsBlinksAndStartsTheGame()
	{
		Levels.Start();
		// After 59 frames the Earth must be left of its start x of 3; START is not found until
		// Space has been held for a frame.
		Levels.Run(59);
		Assert.True(GameObject.Find("Earth").transform.position.x < 3);
		Assert.Equal(0.4f, Get<Text>("PressSpace").color.a, 2);
		Levels.Run(100);
		float faded = Get<Text>("PressSpace").color.a;
		Levels.Run(1);
		Assert.True(Get<Text>("PressSpace").color.a > faded);
		Assert.False(Levels.Click("START"));
		Levels.Run(1, KeyCode.Space);
		Assert.Null(GameObject.Find("PressSpace"));
		Assert.True(Levels.Click("START"));
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void ShipTurnsThrustsBrakesAndIsFollowed()
	{
		Play();
		var ship = Player.rigidbody2D;
		// Velocity is checked within a range because each Step divides it by 1 + 0.5 / 60 for the
		// drag of 0.5.
		Levels.Run(30, KeyCode.DownArrow);
		Assert.InRange(ship.velocity.y, -0.3f, -0.2f);
		Levels.Run(30, KeyCode.RightArrow);
		Assert.Equal(-90, ship.angularVelocity);
		Levels.Run(30, KeyCode.UpArrow);
		var trail = Player.GetComponentInChildren<ParticleSystem>();
		Assert.True(trail.enableEmission);
		Assert.True(Player.transform.position.x > 0.2f);
		Levels.Run(1);
		Assert.False(trail.enableEmission);
		Assert.Equal(Player.transform.position.x, GameObject.Find("Main Camera").transform.position.x);
		// One tenth of the player's y matches the background's parDegree of 10.
		Assert.Equal(Player.transform.position.y / 10, GameObject.Find("Background").transform.position.y, 4);
	}

	[Fact]
	public void LasersFireFromBothGunsAndHitAPirate()
	{
		Play();
		var pirate = Get<EnemyAI>("Pirate");
		(pirate.transform.position, pirate.radiusDetect) = (new Vector3(0, 5, 0), 0);
		Levels.Run(10, KeyCode.Space);
		// The two lasers stand at x -0.3 and 0.3, the guns' side offsets.
		Assert.Equal(new[] { -0.3f, 0.3f }, Object.FindObjectsOfType<LaserShot>().Select(l => l.transform.position.x));
		Assert.Equal(74.89f, Player.energyPlayer, 3);
		Levels.Run(20);
		// No laser is left, two hit effects exist and health went from 10 to 8; the effect's
		// countMax is 20, and after 20 more frames none remain.
		Assert.Equal((0, 2, 8), (Count("Laser(Clone)"), Count("HitEffect(Clone)"), pirate.health));
		Levels.Run(20);
		Assert.Equal(0, Count("HitEffect(Clone)"));
	}

	[Fact]
	public void NoShotBelowATenthOfEnergyAndLasersLastSixtyFrames()
	{
		Play();
		Player.energyPlayer = 0.08f;
		Levels.Run(1, KeyCode.Space);
		Assert.Equal(0, Count("Laser(Clone)"));
		Player.energyPlayer = 75;
		// A frame with no keys releases Space, so the next frame starts with it freshly held.
		Levels.Run(1);
		Levels.Run(1, KeyCode.Space);
		Levels.Run(59);
		// The laser made on the Space frame still exists after 59 more frames and is gone after
		// the 60th.
		Assert.Equal(1, Count("Laser(Clone)"));
		Levels.Run(1);
		Assert.Equal(0, Count("Laser(Clone)"));
	}

	[Fact]
	public void DockingOpensTradeAndStopsFlightUntilEscape()
	{
		Play();
		var box = GameObject.Find("messageBox").transform;
		Levels.Run(29);
		// Play's building frame plus 29 more make 30 frames, by which the box has moved from 300
		// to 246.
		Assert.Equal(246, box.position.y, 2);
		Dock();
		Assert.Equal("PRESS 'U' TO DOCK", Get<Text>("messageText").text);
		Assert.Equal(1, Globals.startQuestStage);
		Levels.Run(10, KeyCode.UpArrow);
		Assert.Equal(0, Player.rigidbody2D.velocity.y);
		Levels.Run(1, KeyCode.Escape);
		// Escape hides the window, and Find skips inactive objects, so it gives null.
		Assert.Null(GameObject.Find("TradeWindow"));
		Player.transform.position = new Vector3(0, 0, 0);
		Levels.Run(40);
		Assert.True(box.position.y > 300);
	}

	[Fact]
	public void TradingBuysSellsAndInstallsTheWings()
	{
		Play();
		Dock();
		Assert.Equal(new[] { "Steel\n\n300$", "UR MOMMA\n\n600$" }, Object.FindObjectsOfType<buyStuff>().Select(b => b.GetComponent<Text>().text));
		Assert.True(Levels.Click("Steel"));
		// 1000 minus Steel's 300 leaves 700, with one unit in the first cargo slot.
		Assert.Equal((700, 1), (Globals.playerMoney, Globals.invArray[0]));
		Levels.Run(1, KeyCode.Escape);
		Dock();
		Assert.Equal(2, Count("TradeItem(Clone)"));
		Assert.True(Levels.Click("Steel"));
		// The next visit's click sells it back: 700 + 300 = 1000, and the cargo count returns to
		// 0.
		Assert.Equal((1000, 1, 0), (Globals.playerMoney, Globals.stOneIDs[0], Globals.curInventory));
		for (int trip = 0; trip < 8; trip++)
		{
			Levels.Run(1, KeyCode.Escape);
			Dock();
			// Each redocking must rebuild exactly two trade items, not add to those of the last
			// visit.
			Assert.Equal(2, Count("TradeItem(Clone)"));
			Levels.Click("Steel");
		}
		Globals.playerMoney = 1200;
		Levels.Click("UR MOMMA");
		Assert.True(Get<SpriteRenderer>("Wings").enabled);
		// 1200 minus the wings' 600 leaves 600, shown as "$: 600".
		Assert.Equal(("$: 600", 0, 1), (Get<Text>("Money").text, Globals.curInventory, Globals.stInv[1]));
	}

	[Fact]
	public void PurchaseNeedsMoneyAndCargoRoom()
	{
		Play();
		Dock();
		// 299 is one below Steel's price of 300; afterwards a full cargo blocks a purchase even
		// with 1000.
		Globals.playerMoney = 299;
		Levels.Click("Steel");
		Assert.Equal((299, 0), (Globals.playerMoney, Globals.curInventory));
		Levels.Click("UR MOMMA");
		Assert.Equal((299, false), (Globals.playerMoney, Globals.wingsAre));
		(Globals.playerMoney, Globals.curInventory) = (1000, Globals.maxInventory);
		Levels.Click("Steel");
		Assert.Equal(1000, Globals.playerMoney);
	}

	[Fact]
	public void QuestGuidePointsAndTellsByStage()
	{
		Play();
		var arrow = Get<SpriteRenderer>("Arrow");
		// 90 matches the station straight above the arrow's place at (0, 1.5).
		Assert.Equal(90, arrow.transform.rotation.eulerAngles.z, 1);
		Globals.startQuestStage = 1;
		Levels.Run(1);
		Assert.False(arrow.enabled);
		Assert.StartsWith("TO BUY", Get<Text>("Tutorial").text);
		Globals.wingsAre = true;
		Levels.Run(1);
		Assert.Equal(2, Globals.startQuestStage);
		Assert.True(arrow.enabled);
		// 42.8 is the angle of (20, 18.5), from the arrow's place (0, 1.5) to the pirate area at
		// (20, 20).
		Assert.Equal(42.8f, arrow.transform.rotation.eulerAngles.z, 1);
		Assert.StartsWith("THERE IS INCOMING", Get<Text>("Tutorial").text);
		Globals.piratesDown = 2;
		Levels.Run(1);
		Assert.Equal(3, Globals.startQuestStage);
		Assert.NotNull(GameObject.Find("EndScreen"));
		Assert.NotNull(GameObject.Find("NewGameButton"));
	}

	[Fact]
	public void QuestWaitsForDockingWingsAndPirates()
	{
		Play();
		(Globals.wingsAre, Globals.piratesDown) = (true, 2);
		Levels.Run(1);
		Assert.Equal(0, Globals.startQuestStage);
		(Globals.wingsAre, Globals.startQuestStage) = (false, 1);
		Levels.Run(1);
		Assert.Equal(1, Globals.startQuestStage);
	}

	[Fact]
	public void PiratesTurnShootAndAreCountedOnceWhenDown()
	{
		Play();
		var pirate = Get<EnemyAI>("Pirate");
		// The pirate moved to (5, 0) lies straight right of the player at the origin, so facing it
		// means 180.
		pirate.transform.position = new Vector3(5, 0, 0);
		Levels.Run(2);
		Assert.Equal(180, pirate.transform.rotation.eulerAngles.z, 0);
		Levels.Run(13);
		Assert.Equal(2, Count("PirateShot(Clone)"));
		Assert.True(pirate.transform.position.x < 5);
		Levels.Run(15);
		Assert.True(Player.healthPlayer <= 98);
		pirate.health = 0;
		Levels.Run(2);
		// Two frames at health 0 must count the pirate once and leave only the other Pirate.
		Assert.Equal((1, 1), (Globals.piratesDown, Count("Pirate")));
	}

	[Fact]
	public void BarsScaleDeathRestartsAndNewGameOpensTheMenu()
	{
		Play();
		(Player.healthPlayer, Player.energyPlayer) = (50, 30);
		Levels.Run(1);
		// 50 / 100 = 0.5 and 30 / 75 = 0.4.
		Assert.Equal(0.5f, GameObject.Find("HealthBar").transform.localScale.x, 3);
		Assert.Equal(0.4f, GameObject.Find("EnergyBar").transform.localScale.x, 3);
		(Player.healthPlayer, Globals.playerMoney) = (0, 5);
		Levels.Run(2);
		// Health 0 brings back 100 and 1000, the values the game level is built with.
		Assert.Equal((100f, 1000), (Player.healthPlayer, Globals.playerMoney));
		(Globals.startQuestStage, Globals.piratesDown) = (2, 2);
		Levels.Run(1);
		// At stage 2 with both pirates down the end screen shows, so NEW GAME can be found and
		// clicked.
		Assert.True(Levels.Click("NEW GAME"));
		Assert.NotNull(GameObject.Find("Earth"));
	}
}
