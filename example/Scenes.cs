// The host's part of the engine: lays out each scene's objects, names, tags, prefabs and inspector
// values, as the engine would load them from the scene files (which are not written).
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	static readonly string[] spriteNames = { "UI433", "UI434", "UI435", "UI436", "UI437", "UI438", "UI439", "Novel00", "Novel08", "Novel09" };

	/// <summary>Starts the engine at the named scene; later scenes load as the scripts ask.</summary>
	public static void Start(string scene)
	{
		Engine.SceneLoader = Load;
		Engine.Start(scene);
	}

	public static void Load(string scene)
	{
		switch (scene)
		{
		case "Title": Title(); break;
		case "Start": Opening(); break;
		case "Stage_00": Stage(0); break;
		case "Stage_01": Stage(1); break;
		case "Stage_02": Stage(2); break;
		case "Endless": Endless(); break;
		case "Tutorial": Tutorial(); break;
		case "End": End(); break;
		case "Endhing": Credits(); break;
		default: throw new ArgumentException("no scene named " + scene);
		}
	}

	static GameObject Obj(string name, Vector3 position, string tag = "Untagged", GameObject parent = null)
	{
		var go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		var go = new GameObject(name);
		go.tag = tag;
		Engine.MakePrefab(go);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	static void Box(GameObject go, float size) { Add<Collider>(go).size = Vector3.one * size; }

	/// <summary>Sets an inspector field by name, as the scene file does.</summary>
	static void Set(Component c, string field, object value)
	{
		FieldInfo f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (f != null) f.SetValue(c, value);
	}

	static UILabel Label(string name, GameObject parent = null)
	{
		return Add<UILabel>(Obj(name, Vector3.zero, "Untagged", parent));
	}

	static UISprite Sprite(string name, string spriteName, GameObject parent = null)
	{
		UISprite s = Add<UISprite>(Obj(name, Vector3.zero, "Untagged", parent));
		s.spriteName = spriteName;
		s.atlas = Atlas();
		return s;
	}

	/// <summary>The placeholder atlas: a blank 256 x 512 sprite under every name the portraits ask for.</summary>
	static UIAtlas Atlas()
	{
		UIAtlas atlas = Add<UIAtlas>(Prefab("Atlas"));
		foreach (string n in spriteNames)
			atlas.spriteList.Add(new UIAtlas.Sprite { name = n, outer = new Rect(0f, 0f, 256f, 512f) });
		return atlas;
	}

	static void MainCamera() { Add<Camera>(Obj("Main Camera", new Vector3(0f, 1f, -5f), "MainCamera")); }

	static void Title()
	{
		Add<Button>(Obj("Button", Vector3.zero));
		Add<ScoreLoad>(Obj("ScoreLoad", Vector3.zero));
		Add<Hiscore>(Label("Hiscore").gameObject);
		Add<index>(Obj("index", Vector3.zero));
		GameObject root = Obj("UI Root", Vector3.zero);
		Add<UIRoot>(root);
		Add<UIRootScale>(root);
		Add<Fade>(Obj("Fade", Vector3.zero));
	}

	static void Opening()
	{
		Add<Novel_S0>(Label("Novel").gameObject);
		Add<Sprite_S0>(Sprite("Sprite_S0", "UI433").gameObject);
		Sprite_S1 right = Add<Sprite_S1>(Sprite("Sprite_S1", "Novel08").gameObject);
		right.x = 250f;
		Add<Fade>(Obj("Fade", Vector3.zero));
	}

	// Shots and effects shared by the player, the enemies and the bosses.
	static GameObject effect0, effect1, enemyShot, burst;

	static void Effects()
	{
		effect0 = Prefab("effect_00");
		Add<effect_00>(effect0);
		effect1 = Prefab("effect_01");
		Add<effect_01>(effect1);
		enemyShot = Prefab("Effect_Boss", "Enemy_Bullet");
		Add<Effect_Boss>(enemyShot);
		Add<Rigidbody>(enemyShot);
		Box(enemyShot, 0.3f);
		burst = Prefab("Bullet_hani");
		Add<Bullet_hani>(burst).bullet = enemyShot;
	}

	static GameObject Shot(string name, string tag, float size)
	{
		GameObject shot = Prefab(name, tag);
		Add<Rigidbody>(shot);
		if (size > 0f) Box(shot, size);
		return shot;
	}

	/// <summary>An enemy of the given class, facing -z toward the player, with its shots and effects.</summary>
	static GameObject Enemy(Type type, Vector3 position, GameObject wave)
	{
		GameObject e = Obj(type.Name, position, "Enemy", wave);
		e.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
		Box(e, 2.5f);
		Add<AudioSource>(e);
		Component c = e.AddComponent(type);
		Set(c, "bullet", enemyShot);
		HitEffects(c);
		return e;
	}

	/// <summary>effect00 for a shot's hit, effect01 and effect02 for a slash's, effect03 for the kill.</summary>
	static void HitEffects(Component c)
	{
		Set(c, "effect00", effect0);
		Set(c, "effect01", effect1);
		Set(c, "effect02", effect0);
		Set(c, "effect03", effect1);
	}

	/// <summary>A wave prefab: the enemies are its children, side by side.</summary>
	static GameObject Wave(params Type[] types)
	{
		GameObject wave = Prefab("Wave");
		for (int i = 0; i < types.Length; i++)
			Enemy(types[i], new Vector3((i - (types.Length - 1) / 2f) * 4f, 1f, 0f), wave);
		return wave;
	}

	static Type[] Enemies(int from, int to)
	{
		var types = new Type[to - from + 1];
		for (int i = from; i <= to; i++)
			types[i - from] = i < 0 ? typeof(Enemy) : Type.GetType("Enemy_" + i.ToString("00") + ", Game");
		return types;
	}

	static GameObject[] Waves(int from, int to)
	{
		Type[] types = Enemies(from, to);
		var waves = new GameObject[(types.Length + 2) / 3];
		for (int i = 0; i < waves.Length; i++)
			waves[i] = Wave(types[(3 * i)..Math.Min(3 * i + 3, types.Length)]);
		return waves;
	}

	/// <summary>The player with its shots, animation events and weapons; Player or Player_T.</summary>
	static GameObject Player(bool tutorial)
	{
		GameObject p = Obj("Player", Vector3.zero, "Player");
		Component script = tutorial ? Add<Player_T>(p) : (Component)Add<Player>(p);
		if (tutorial) Add<AudioSource>(p);
		Box(p, 1f);
		Animator anim = Add<Animator>(p);
		anim.AddEvent("Bomb", 1, "Bomb_Create", 20);
		anim.AddEvent("Bomb", 1, "Bomb_Finsh", 60);
		anim.AddEvent("Slash", 0, "Slash_End", 30);
		anim.AddEvent("Slash", 1, "Slash_End", 30);
		anim.AddEvent("Damege", 1, "DamegeEnd", 30);

		GameObject bullet = Shot("Bullet", "Player_Bullet", 0.3f);
		Add<Bullet>(bullet);
		GameObject bigban = Prefab("Bigban", "Bomb");
		Add<Bigban>(bigban);
		Box(bigban, 8f);
		GameObject bomb = Shot("Bomb", "Untagged", 0f);
		Add<Bomb>(bomb).bigban = bigban;
		GameObject slash = Shot("Slash", "Player_Slash", 2f);
		Add<Slash>(slash);
		GameObject slash2 = Shot("Slash_2", "Player_Slash", 2f);
		Add<Slash>(slash2);
		Set(script, "bullet", bullet);
		Set(script, "bomb", bomb);
		Set(script, "slash", slash);
		Set(script, "slash_2", slash2);

		if (tutorial)
		{
			Add<Wepon00_T>(Obj("Wepon00", Vector3.zero, "Untagged", p));
			Add<Wepon01_T>(Obj("Wepon01", Vector3.zero, "Untagged", p));
		}
		else
		{
			Add<Wepon00>(Obj("Wepon00", Vector3.zero, "Untagged", p));
			Add<Wepon01>(Obj("Wepon01", Vector3.zero, "Untagged", p));
			Add<Trail>(Obj("Trail", Vector3.zero, "Untagged", p));
		}
		Add<Target>(Obj("Target", Vector3.zero))._player = p.transform;
		return p;
	}

	/// <summary>
	/// Three damage zones behind the player: red (heavy) in the middle, 4 wide; blue (none) to its
	/// left and yellow to its right, wide enough to catch enemies that drift sideways.
	/// </summary>
	static void DamageZones()
	{
		Zone("Zone_Blue", -32f, 60f, 0);
		Zone("Zone_Red", 0f, 4f, 30);
		Zone("Zone_Yellow", 32f, 60f, 10);
	}

	static void Zone(string name, float x, float width, int damage)
	{
		GameObject zone = Obj(name, new Vector3(x, 0f, -3f));
		Add<Damege_Zone>(zone).damege = damage;
		Add<Collider>(zone).size = new Vector3(width, 60f, 2f);
	}

	/// <summary>What every stage and Endless share: camera, player, start button, shot clearing, bars, labels, zones.</summary>
	static void Play()
	{
		MainCamera();
		Effects();
		Player(false);
		Add<Start_Pop>(Obj("Start_Pop", Vector3.zero));
		// The area that clears enemy shots as a dialogue opens: Bigban's trigger destroys what is
		// tagged Enemy_Bullet, and the area goes after five seconds.
		GameObject deleteArea = Prefab("Delete_Area");
		Add<Bigban>(deleteArea);
		Box(deleteArea, 100f);
		Add<Delete_Bullet>(Obj("Delete_Bullet", new Vector3(0f, 0f, 10f))).delete_Area = deleteArea;
		Add<HPBar>(Sprite("HPBar", "HP").gameObject);
		Add<BombBar>(Sprite("BombBar", "Bomb").gameObject);
		Add<SlashBar>(Sprite("SlashBar", "Slash").gameObject);
		Add<score>(Label("Score").gameObject);
		Add<ClearLogo>(Label("ClearLogo").gameObject);
		Add<Pause>(Obj("Pause", Vector3.zero));
		DamageZones();
		Add<Fade>(Obj("Fade", Vector3.zero));
	}

	static void Stage(int n)
	{
		Play();
		GameObject states = Obj("Game_States", Vector3.zero);
		Game_States gs = Add<Game_States>(states);
		GameObject boss = Prefab("Boss0" + n, "Enemy");
		Box(boss, 4f);
		Component b = boss.AddComponent(Type.GetType("Boss0" + n + ", Game"));
		Set(b, "bullet00", burst);
		Set(b, "wave00", Wave(typeof(Enemy_01)));
		HitEffects(b);
		Emitter emitter = Add<Emitter>(Obj("Emitter", new Vector3(0f, 0f, 12f)));
		emitter.boss = boss;
		GameObject bar = Sprite("BossBar", "Boss").gameObject;
		Add<BossGauge>(bar);
		GameObject result = Obj("Result", Vector3.zero);
		GameObject cont = Obj("Continue", Vector3.zero);
		GameObject background = Obj("Background", new Vector3(0f, 0f, 30f));
		Add<Renderer>(background);
		if (n == 2) Add<Stage02>(background); else Add<Stage01>(background);
		Add<HiScore1>(Label("Label").gameObject);
		if (n == 0)
		{
			// One more wave, two walkers that meet the red zone on either side of the player, so
			// that a player who lets the walkers through loses.
			emitter.waves = [.. Waves(-1, 9), Wave(typeof(Enemy_01), typeof(Enemy_01))];
			Add<BossBar00>(bar);
			Add<Result00>(result);
			Add<Continue_00>(cont);
		}
		else if (n == 1)
		{
			emitter.waves = Waves(10, 20);
			gs.novel = Dialogue<Novel_01, Sprite_10, sprite_11>();
			Add<BossBar>(bar);
			Add<Result_01>(result);
			Add<Continue_01>(cont);
		}
		else
		{
			emitter.waves = Waves(21, 31);
			gs.novel = Dialogue<Novel_02, Sprite_20, Sprite_21>();
			Add<BossBar02>(bar);
			Add<Result_02>(result);
			Add<Continue_02>(cont);
		}
	}

	/// <summary>A dialogue prefab: the label with its script, the two portraits as its children.</summary>
	static GameObject Dialogue<TNovel, TLeft, TRight>()
		where TNovel : Component, new() where TLeft : Component, new() where TRight : Component, new()
	{
		GameObject panel = Prefab(typeof(TNovel).Name);
		Add<UILabel>(panel);
		Add<TNovel>(panel);
		Add<TLeft>(Sprite(typeof(TLeft).Name, "UI436", panel).gameObject);
		Add<TRight>(Sprite(typeof(TRight).Name, "Novel08", panel).gameObject);
		return panel;
	}

	static void Endless()
	{
		Play();
		Add<Game_States>(Obj("Game_States", Vector3.zero));
		Emitter_T emitter = Add<Emitter_T>(Obj("Emitter", new Vector3(0f, 0f, 12f)));
		emitter.waves = new[] { Wave(typeof(Enemy_01), typeof(Enemy_08)), Wave(typeof(Enemy_02), typeof(Enemy_03)) };
		GameObject area = Obj("Cube_Create", new Vector3(0f, 1f, 12f));
		area.transform.localScale = new Vector3(6f, 1f, 2f);
		Cube_Create create = Add<Cube_Create>(area);
		create.pop_enemy = Enemy(typeof(Enemy_01), Vector3.zero, Prefab("Pop"));
		create.pop_Interval = 300;
		create.Start_Poped = 2;
		create.max_Pop_Count = 6;
		Add<Endless_Score>(Obj("Endless_Score", Vector3.zero));
		Add<HiscoreE>(Label("Hiscore").gameObject);
		Add<Result>(GameObject.Find("Score"));
	}

	static void Tutorial()
	{
		MainCamera();
		Effects();
		Player(true);
		Add<Game_States_T>(Obj("Game_States_T", Vector3.zero));
		Add<Start_Pop_T>(Obj("Start_Pop_T", Vector3.zero));
		GameObject panel = Prefab("Panel");
		Add<Novel_T>(panel);
		GameObject text = Label("Novel_0T", panel).gameObject;
		Add<Novel_0T>(text);
		Add<Novel_10_T>(Obj("Novel_10_T", Vector3.zero)).novel = panel;
		Add<BomBar_T>(Sprite("BomBar_T", "Bomb").gameObject);
		Add<Slash_Bar_T>(Sprite("Slash_Bar_T", "Slash").gameObject);
		Add<Continue_T>(Obj("Continue_T", Vector3.zero));
		Emitter_T emitter = Add<Emitter_T>(Obj("Emitter", new Vector3(0f, 0f, 12f)));
		emitter.waves = new[] { Wave(typeof(Enemy_01)), Wave(typeof(Enemy_02), typeof(Enemy_03)) };
		DamageZones();
	}

	static void End()
	{
		Add<Novel_End>(Label("Novel_End").gameObject);
		Add<SpriteE0>(Sprite("SpriteE0", "Novel00").gameObject);
		Add<SpriteE1>(Sprite("SpriteE1", "Novel08").gameObject).x = 250f;
	}

	static void Credits()
	{
		GameObject button = Prefab("title_Button");
		Add<Endhing_Button>(button);
		Add<Endhing>(Label("Endhing").gameObject).title_Button = button;
	}
}
