// The host's part: builds the two levels that Unity's scenes would hold, with the values an inspector would give,
// runs the frames with the keys held, clicks buttons and prints what the screen shows.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Levels
{
	/// <summary>
	/// Masks are built from these as 1 &lt;&lt; layer, so StationLayer 8 gives mask 256, which
	/// Physics2D tests against each collider's layer bit.
	/// </summary>
	const int StationLayer = 8, PlayerLayer = 9, PirateLayer = 10;

	/// <summary>
	/// LoadLevel only records the index, so nothing exists until the frame run here clears all
	/// objects and calls Build(0) for the menu.
	/// </summary>
	public static void Start()
	{
		Application.levelBuilder = Build;
		Application.LoadLevel(0);
		Run(1);
	}

	/// <summary>
	/// The held set stays as given for all the frames and after them, so a later Run(1) with no
	/// keys is what releases them; Input compares with the previous frame's set for button-up. With
	/// frames at 0 no frame runs, but the held set still changes.
	/// </summary>
	public static void Run(int frames, params KeyCode[] keys)
	{
		Input.held = keys.ToHashSet();
		for (int i = 0; i < frames; i++)
			Application.Frame();
	}

	// Clicks the shown button whose text starts with text, then runs a frame.
	public static bool Click(string text)
	{
		// Only buttons on active objects are found, so a button whose parent is inactive gives
		// false; the frame runs whether a button was clicked or not.
		var button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.GetComponentInChildren<Text>().text.StartsWith(text));
		button?.Click();
		Run(1);
		return button != null;
	}

	public static void Print()
	{
		var camera = GameObject.Find("Main Camera");
		System.Console.WriteLine($"frame {Application.frameCount}" + (camera ? $", camera at {At(camera.transform)}" : ""));
		foreach (var t in Object.FindObjectsOfType<Transform>())
		{
			var (sprite, text) = (t.GetComponent<SpriteRenderer>(), t.GetComponent<Text>());
			// && binds before ||, so an object with a Text is always listed and one with only a
			// sprite just when that sprite is enabled; a missing component converts to false.
			if (text || sprite && sprite.enabled)
				System.Console.WriteLine($"  {t.gameObject.name} at {At(t)} turned {t.rotation.eulerAngles.z:0} scale ({t.localScale.x:0.##}, {t.localScale.y:0.##})"
					+ (text ? $" \"{text.text.Replace("\n", "\\n")}\" alpha {text.color.a:0.00}" : ""));
		}
	}

	static string At(Transform t) => $"({t.position.x:0.00}, {t.position.y:0.00})";

	/// <summary>
	/// The engine's frame loop calls this with the index passed to LoadLevel: 0 builds the menu and
	/// every other index builds the game.
	/// </summary>
	static void Build(int level)
	{
		if (level == 0)
			Menu();
		else
			Game();
	}

	/// <summary>
	/// The second part starts inactive, so its START button is neither updated nor found by Click;
	/// with a null target, ButtonOn sends SwapRoom to the button's own object.
	/// </summary>
	static void Menu()
	{
		Make("Earth", 3, 0).AddComponent<MenuEarth>();
		var menu = Make("Menu", 0, 0, sprite: false).AddComponent<MenuRegulator>();
		menu.menuPartOne = Make("MenuPartOne", 0, 0, sprite: false);
		Label("PressSpace", 0, -2, "PRESS SPACE", menu.menuPartOne).AddComponent<BlinkingTexy>();
		menu.menuPartTwo = Make("MenuPartTwo", 0, 0, sprite: false);
		menu.menuPartTwo.SetActive(false);
		ButtonOn(Label("StartButton", 0, -2, "START", menu.menuPartTwo), null, "SwapRoom").AddComponent<startButton>();
	}

	static void Game()
	{
		// Prefabs are inactive; the laser and pirate shot refer to the hit effect, which is
		// outside their own trees, so Instantiate leaves that reference on this one prefab in
		// every clone.
		var hit = Prefab("HitEffect");
		hit.AddComponent<SelfDestruct>().countMax = 20;
		var laser = Prefab("Laser").AddComponent<LaserShot>();
		(laser.pirateMask, laser.hitEffect) = (1 << PirateLayer, hit);
		var shot = Prefab("PirateShot").AddComponent<PirateShot>();
		(shot.playerMask, shot.hitEffect) = (1 << PlayerLayer, hit);
		var item = Prefab("TradeItem");
		item.AddComponent<Text>();
		// The button's target is the item itself, and Instantiate remaps references inside the
		// copied tree, so a clone's click sends Sell to that clone.
		ButtonOn(item, null, "Sell").AddComponent<buyStuff>();

		// The end screen and its NEW GAME button are children of this object and start hidden; the
		// button targets this object, so NewGame goes to its scripts rather than to the button's.
		var globals = Make("Globateer", 0, 0, sprite: false).AddComponent<globalScript>();
		globals.playerMoney = 1000;
		globals.endUI = Label("EndScreen", 0, 50, "THE PIRATES ARE DOWN. WELL FLOWN, PILOT!", globals.gameObject);
		globals.endUI2 = ButtonOn(Label("NewGameButton", 0, -50, "NEW GAME", globals.gameObject), globals.gameObject, "NewGame");
		globals.endUI.SetActive(false);
		globals.endUI2.SetActive(false);

		// The station sits 8 units above the player's start with collider radius 1; the ships use
		// 0.5.
		var station = Collider(Make("Station", 0, 8), StationLayer, 1);
		var player = Collider(Make("Player", 0, 0), PlayerLayer, 0.5f);
		player.AddComponent<Rigidbody2D>().drag = 0.5f;
		Make("Trail", 0, -0.6f, player, false).AddComponent<ParticleSystem>();
		Make("Wings", 0, 0, player).AddComponent<isInstalled>();
		Make("Arrow", 0, 1.5f, player).AddComponent<ArrowPoint>().tutTransform = station.transform;
		// Its settings are assigned in the next two lines; the guns are children placed 0.3 left
		// and right of the centre and 0.6 ahead, so their world positions turn with the ship.
		var pc = player.AddComponent<PlayerControl>();
		(pc.maxTorque, pc.maxSpeed, pc.healthPlayer, pc.energyPlayer, pc.stationMask) = (-90, 5, 100, 75, 1 << StationLayer);
		(pc.laserProj, pc.laserGunOne, pc.laserGunTwo) = (laser.gameObject, Make("GunOne", -0.3f, 0.6f, player, false).transform, Make("GunTwo", 0.3f, 0.6f, player, false).transform);

		// Make sets localPosition after parenting, so the pirates' x of -3 and 3 put them at world
		// (17, 20) and (23, 20); both are named Pirate, and Find returns the one at 17.
		var area = Make("PirateArea", 20, 20, sprite: false);
		foreach (float x in new[] { -3, 3 })
		{
			var pirate = Collider(Make("Pirate", x, 0, area), PirateLayer, 0.5f);
			var body = pirate.AddComponent<Rigidbody2D>();
			(body.mass, body.drag) = (5, 3);
			var ai = pirate.AddComponent<EnemyAI>();
			(ai.health, ai.gunProj, ai.playerMask, ai.radiusDetect) = (10, shot.gameObject, 1 << PlayerLayer, 10);
			(ai.gunPlaceOne, ai.gunPlaceTwo) = (Make("Gun", 0.6f, 0.3f, pirate, false).transform, Make("Gun", 0.6f, -0.3f, pirate, false).transform);
		}
		Make("Main Camera", 0, 0, sprite: false).AddComponent<CameraMagic>().followTrans = player.transform;
		var background = Make("Background", 0, 0).AddComponent<Parallax>();
		(background.bgFollow, background.parDegree) = (player.transform, 10);

		// The interface, in screen units.
		Label("messageText", 0, 0, "WELCOME, PILOT", Make("messageBox", 0, 300).AddComponent<GuiTop>().gameObject);
		Label("Money", -300, 250, "").AddComponent<moneyS>();
		Label("Tutorial", 0, -200, "FLY TO THE STATION AND DOCK").AddComponent<TutorialText>();
		// x matches healthPlayer 100 and energyPlayer 75; the tests expect scale 0.5 at health 50
		// and 0.4 at energy 30, which fits value divided by x.
		Make("HealthBar", -300, -250).AddComponent<healthControl>().x = 100;
		Make("EnergyBar", 300, -250).AddComponent<energyControl>().x = 75;
		// The window is made inactive before any script is added, so no OnEnable is sent now; both
		// goods holders are its children and are hidden with it.
		var window = Make("TradeWindow", 0, 0);
		window.SetActive(false);
		var trade = window.AddComponent<TradeControl>();
		(trade.tradeItem, pc.tWindow) = (item, window);
		(trade.itemBPos, trade.itemPos) = (Make("StationGoods", -100, 100, window, false).transform, Make("Cargo", 100, 100, window, false).transform);
	}

	/// <summary>
	/// SetParent keeps the world position, and localPosition is then overwritten, so x and y are
	/// relative to the parent, or the world when there is none; by default every object also gets a
	/// SpriteRenderer, which Print lists.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, bool sprite = true)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.transform.localPosition = new Vector3(x, y, 0);
		if (sprite)
			g.AddComponent<SpriteRenderer>();
		return g;
	}

	// A prefab is kept out of the level: inactive, so it is not updated, found or hit; its clones are active.
	static GameObject Prefab(string name)
	{
		var g = Make(name, 0, 0);
		g.SetActive(false);
		return g;
	}

	static GameObject Label(string name, float x, float y, string text, GameObject parent = null)
	{
		var g = Make(name, x, y, parent, false);
		g.AddComponent<Text>().text = text;
		return g;
	}

	/// <summary>
	/// A null target makes the button message its own object.
	/// </summary>
	static GameObject ButtonOn(GameObject g, GameObject target, string message)
	{
		var button = g.AddComponent<Button>();
		(button.target, button.message) = (target ?? g, message);
		return g;
	}

	static GameObject Collider(GameObject g, int layer, float radius)
	{
		g.layer = layer;
		g.AddComponent<CircleCollider2D>().radius = radius;
		return g;
	}
}
