/*
 * Turns a scene name into objects: Splash gets only a SplashScreen, each name in stages gets one
 * fixed layout around a player carrying that stage's script, and any other name gives false, which
 * Host takes as the end of the run. Inspector values go in through Set, which skips fields a
 * script lacks, so one layout serves every stage type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, with the inspector values set as Unity's loader would.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The ground's layer; whatIsGround gets 1 &lt;&lt; 8 = 256, and OverlapCircleAll keeps only
	/// colliders whose layer bit is in that mask.
	/// </summary>
	public const int GroundLayer = 8;

	/// <summary>
	/// Keys are compared exactly, case included, against the loaded scene's name; a name not listed
	/// here ends the run.
	/// </summary>
	static readonly Dictionary<string, Type> stages = new Dictionary<string, Type>
	{
		{ "LevelOne_Firststage", typeof(PlayAnimation) },
		{ "LevelOne_Secondstage", typeof(PlayerSecondStage) },
		{ "LevelTwo_firststage", typeof(PlayerTwoFirstStage) },
		{ "LevelTwo_secondstage", typeof(PlayerTwoSecondStage) },
		{ "LevelThreee_stagefirst", typeof(PlayerThreeFirstStage) },
		{ "LevelThreee_stagesecond", typeof(PlayerThreeSecondStage) },
		{ "LevelFour_stagefirst", typeof(PlayerFourFirstStage) },
	};

	// Objects the stage scripts find by name in Start; they carry an Animator, which some of them
	// read, and a trigger that the player can touch.
	static readonly string[] found =
	{
		"enemydiedleft", "enemydiedright", "enemybeforediedleft", "enemybeforediedright",
		"coinleft", "coinright", "Createrleft", "Createrright", "Arrowindication", "goodjobanim",
		"keepgoinganim", "dontgiveupanim", "fatvillen", "fatvillenbeforedied", "fatvillendied", "fivetcoin",
	};

	// Triggers that the stage scripts tell apart by name, and the ones told apart by tag.
	static readonly string[] triggers =
	{
		"fightleft", "fightright", "leftattackdetector", "middleattackdetector", "rightattackdetector",
		"createrleftdetector", "createrrightdetector", "Playerlife", "jumpback", "leftwalkforstanding",
		"rightwalkforstanding", "dangerwholeright", "dangerwholedetector", "Snake", "fatvillengenerater",
		"fatvillenplay", "fatvillenpause",
	};
	static readonly string[] tagged = { "levelfinish", "createrleft", "createrright" };

	/// <summary>
	/// Builds the scene; false when it has no script in this code.
	/// </summary>
	public static bool Build(string scene)
	{
		if (scene == "Splash")
		{
			SplashScreen splash = new GameObject("SplashScreen").AddComponent<SplashScreen>();
			Set(splash, "SceneName", "MenuScreen");
			Set(splash, "time", 3f);
			return true;
		}
		Type script;
		if (!stages.TryGetValue(scene, out script))
		{
			return false;
		}
		BuildStage(script);
		return true;
	}

	static void BuildStage(Type script)
	{
		// Tagged MainCamera so Camera.main finds it; at x 0 with the default size 5 and aspect
		// 16/9, viewport x 0 to 1 maps to world x -8.89 to 8.89.
		GameObject view = new GameObject("Main Camera");
		view.tag = "MainCamera";
		view.transform.position = new Vector3(0f, 0f, -10f);
		view.AddComponent<Camera>();

		GameObject sounds = new GameObject("AudioManager");
		AudioManager am = sounds.AddComponent<AudioManager>();
		// Each public field declared on AudioManager gets a child AudioSource of the same name, so
		// Host reports it under a key such as "sound backgroundSound".
		foreach (FieldInfo field in typeof(AudioManager).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			GameObject source = new GameObject(field.Name);
			source.transform.parent = sounds.transform;
			field.SetValue(am, source.AddComponent<AudioSource>());
		}

		Image healthBar = new GameObject("HealthBar").AddComponent<Image>();
		new GameObject("PlayPause").AddComponent<Image>();
		new GameObject("Score").AddComponent<Text>().text = "0";
		new GameObject("timeshower").AddComponent<Text>().text = "00:00:00";
		new GameObject("playerinstruction").AddComponent<Text>();
		new GameObject("fightinstruction");
		new GameObject("walkinstruction");

		GameObject background = new GameObject("Background");
		background.AddComponent<SpriteRenderer>();
		SpritChanger changer = background.AddComponent<SpritChanger>();
		changer.firstBackground = Named("background1");
		changer.secondBackground = Named("background2");
		changer.thirdBackground = Named("background3");
		changer.am = am;

		GameObject ground = new GameObject("Ground");
		ground.layer = GroundLayer;
		ground.transform.position = new Vector3(0f, -4f, 0f);
		// The ground's top is at -4 + 1/2 = -3.5, and it spans x from -20 to 20.
		ground.AddComponent<BoxCollider2D>().size = new Vector2(40f, 1f);

		Trigger("EnemyLeft", "leftenemy").AddComponent<Animator>();
		Trigger("EnemyRight", "rightenemy").AddComponent<Animator>();
		foreach (string name in found)
		{
			Trigger(name, "Untagged").AddComponent<Animator>();
		}
		foreach (string name in triggers)
		{
			Trigger(name, "Untagged");
		}
		foreach (string tag in tagged)
		{
			Trigger(tag, tag);
		}

		GameObject player = new GameObject("Player");
		player.tag = "Player";
		// A box height of 2 puts the player's bottom at -3.5, on the ground's top, so without
		// other moves the first physics step lands it there and zeroes its fall.
		player.transform.position = new Vector3(-5f, -2.5f, 0f);
		player.AddComponent<SpriteRenderer>().bounds.size = new Vector3(1f, 2f, 0f);
		player.AddComponent<Rigidbody2D>();
		PolygonCollider2D[] shapes = new PolygonCollider2D[3];
		for (int i = 0; i < shapes.Length; i++)
		{
			shapes[i] = player.AddComponent<PolygonCollider2D>();
			// Only the first polygon starts enabled; with the box added next, Host shows Player
			// collider 0 to 3 as on, off, off, on.
			shapes[i].enabled = i == 0;
		}
		player.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f);
		player.AddComponent<Animator>();
		// Added before PlayerScriptCol, so the engine loop gives the stage script its Awake, Start
		// and Update first.
		Component stage = player.AddComponent(script);
		Set(player.AddComponent<PlayerScriptCol>(), "colliders", shapes);
		// The points sit at (-5.4, -3.5) and (-4.6, -3.5), on the ground's top, so a circle of
		// groundRadious 0.2 there overlaps the ground; as children they follow the player.
		Transform[] groundPoints = { GroundPoint(player, -0.4f), GroundPoint(player, 0.4f) };

		Set(stage, "am", am);
		Set(stage, "HealthBarImage", healthBar);
		// Each value must match the field's type, float here and int for maxPlayerHealth, or
		// FieldInfo.SetValue throws.
		Set(stage, "currentPlayerHealth", 100f);
		Set(stage, "maxPlayerHealth", 100);
		Set(stage, "pauseImage", Named("pause"));
		Set(stage, "playImage", Named("play"));
		Set(stage, "groundPoint", groundPoints);
		Set(stage, "groundRadious", 0.2f);
		Set(stage, "whatIsGround", (LayerMask)(1 << GroundLayer));
		Set(stage, "jumpForce", 250f);
	}

	static GameObject Trigger(string name, string tag)
	{
		GameObject trigger = new GameObject(name);
		trigger.tag = tag;
		// As triggers, these boxes never hold up the player in Physics2D.Step.
		trigger.AddComponent<BoxCollider2D>().isTrigger = true;
		return trigger;
	}

	static Transform GroundPoint(GameObject player, float x)
	{
		Transform point = new GameObject("groundpoint").transform;
		point.position = player.transform.position + new Vector3(x, -1f, 0f);
		point.parent = player.transform;
		return point;
	}

	static Sprite Named(string name)
	{
		Sprite sprite = new Sprite();
		sprite.name = name;
		return sprite;
	}

	// Sets a field as the inspector does, private [SerializeField] ones included; a field the
	// script does not have is left out.
	static void Set(object target, string name, object value)
	{
		FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (field != null)
		{
			field.SetValue(target, value);
		}
	}
}
