// The engine's part in the game's start: the build list, and each scene built in code from the
// game's classes, with blank sprites, sounds and clips in place of the art (none is shipped).
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		// A scene's index is its place in this list, so Title is 0, the scene Main loads first.
		// Engine.Load calls an entry's Action when the scene loads, which is why the entries that
		// take arguments are wrapped in lambdas; e.g. index 9 runs Ending(1).
		SceneManager.buildList = new (string, System.Action)[]
		{
			("Title", Title), ("Prelude", Prelude), ("Map", Map),
			("1Kitchen", Kitchen), ("2Living", () => Chapter<CH2>()), ("3Room", Room), ("4Yard", Yard),
			("DogHouse", DogHouse), ("ExMap", ExMap), ("Ending1", () => Ending(1)),
			("ExKitchen", () => Ex<CH4K>()), ("ExLiving", () => Ex<CH4L>()),
			("ED3", ED3), ("Ending2", () => Ending(2)), ("Ending4", () => Ending(4)),
			("SP", SP), ("Staff", Staff), ("TrueTitle", TrueTitle), ("Thanks", Thanks)
		};
	}

	/// <summary>
	/// A null parent makes a root object. While Engine.Load builds a scene, SetActive wakes
	/// nothing; the load wakes the scene's active objects after the build.
	/// </summary>
	private static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The object is marked not live, so it and its children get no frames and Find skips them. It
	/// serves as a template that Engine.Clone copies, together with whatever is added to it
	/// afterwards.
	/// </summary>
	private static GameObject Prefab(string name)
	{
		GameObject go = Obj(name);
		Engine.Prefab(go);
		return go;
	}

	/// <summary>
	/// A sprite with only a name, which the look command prints.
	/// </summary>
	private static Sprite Blank(string name)
	{
		return new Sprite { name = name };
	}

	/// <summary>
	/// Alpha 0 gives a hidden picture, as for Mom's turned and black images.
	/// </summary>
	private static SpriteRenderer Picture(GameObject go, string sprite, float alpha = 1)
	{
		SpriteRenderer r = go.AddComponent<SpriteRenderer>();
		r.sprite = Blank(sprite);
		Alpha(go, alpha);
		return r;
	}

	/// <summary>
	/// Keeps the colour's red, green and blue and sets only its alpha, so the object needs a
	/// SpriteRenderer. Its (GameObject, float) shape also lets it serve as a clip curve, as for
	/// CGFadeIn.
	/// </summary>
	private static void Alpha(GameObject go, float alpha)
	{
		SpriteRenderer r = go.GetComponent<SpriteRenderer>();
		r.color = new Color(r.color.r, r.color.g, r.color.b, alpha);
	}

	/// <summary>
	/// With auto set, the clip starts when Engine.Wake wakes the component; otherwise it plays only
	/// once Play is called.
	/// </summary>
	private static Animation Anim(GameObject go, AnimationClip clip, bool auto = false)
	{
		Animation a = go.AddComponent<Animation>();
		a.clip = clip;
		a.playAutomatically = auto;
		return a;
	}

	// Main Camera and the Screen's black, in every scene but Staff.
	private static GameObject Basics()
	{
		GameObject camera = Obj("Main Camera");
		// The tag lets Camera.main find this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		GameObject screen = Obj("Screen");
		// The Screen's Image goes into the ScreenUI's black field. Basics returns the Screen so
		// that ED3 can put its clip on it.
		screen.AddComponent<ScreenUI>().black = screen.AddComponent<Image>();
		return screen;
	}

	// The stage that the chapter scenes and ExMap share: dialog box, history, choices.
	private static MainUI Stage(bool active = true)
	{
		// Passing false, as ExMap does, leaves the whole UI inactive, so none of its behaviours is
		// woken at load.
		GameObject root = Obj("UI", null, active);
		MainUI ui = root.AddComponent<MainUI>();
		ui.dia = Obj("Box", root);
		ui.dialog = ui.dia.AddComponent<Dialog>();
		ui.dialog.ui = ui;
		ui.dialog.textBox = Obj("Text", ui.dia).AddComponent<Text>();
		// History starts inactive; the Text on Lines under Content holds its text.
		ui.his = Obj("History", root, false);
		Obj("Lines", Obj("Content", ui.his)).AddComponent<Text>();
		Anim(Obj("Saved", root), new AnimationClip("Saved", 1));
		// Choice is a root object outside UI, and its OptionIn clip is not played automatically.
		GameObject choice = Obj("Choice");
		OptionManager option = ui.dialog.option = choice.AddComponent<OptionManager>();
		Anim(choice, new AnimationClip("OptionIn", 0.5f));
		option.group = Obj("Options", choice).transform;
		for (int i = 1; i <= 3; i++)
		{
			Obj("Slot" + i, option.group.gameObject);
		}
		// Option is a prefab, so the components added next go onto the template and are not woken.
		option.optObj = Prefab("Option");
		option.optObj.AddComponent<OptionButton>();
		option.optObj.AddComponent<Text>();
		option.optObj.AddComponent<AudioSource>();
		return ui;
	}

	/// <summary>
	/// Every chapter scene gets the camera, the Screen and the stage, then a Manager tagged Manager
	/// that carries T. Callers get T back so they can set their own fields.
	/// </summary>
	private static T Chapter<T>() where T : Chapter, new()
	{
		Basics();
		Stage();
		GameObject manager = Obj("Manager");
		manager.tag = "Manager";
		T chapter = manager.AddComponent<T>();
		chapter.chara = Prefab("Mom");
		chapter.chara.tag = "Chara";
		Character character = chapter.chara.AddComponent<Character>();
		character.image = Picture(Obj("Image", chapter.chara), "mom");
		character.transImage = Picture(Obj("Turned", chapter.chara), "mom-turned", 0);
		character.evilImage = Picture(Obj("Black", chapter.chara), "mom-black", 0);
		chapter.cg = Prefab("CG");
		chapter.cg.AddComponent<CGGroup>();
		chapter.cg.AddComponent<SpriteRenderer>();
		// CGFadeIn plays when a copy of CG wakes and takes its alpha from 0 to 1 over one second,
		// e.g. to 0.5 at half a second.
		Anim(chapter.cg, new AnimationClip("CGFadeIn", 1).Curve(Alpha, 0, 1), true);
		chapter.cgSprite = new[] { Blank("family") };
		chapter.img = Prefab("Drawing");
		Picture(Obj("Paper", chapter.img), "paper");
		chapter.imgs = new[] { Blank("drawing") };
		return chapter;
	}

	private static void Kitchen()
	{
		GameObject machine = Prefab("Machine");
		machine.AddComponent<TransformerAnimation>();
		Picture(machine, "machine");
		// When played, the clip sends Stop at 1.5 s and End at 3 s to the machine's behaviours.
		Anim(machine, new AnimationClip("Transformer", 3).Event(1.5f, "Stop").Event(3, "End"));
		Chapter<CH1>().objs = new[] { machine };
	}

	private static void Room()
	{
		CH3 room = Chapter<CH3>();
		room.scene = Picture(Obj("Room"), "room0");
		// The room picture starts on room0; bgImage holds room0 and room1.
		room.bgImage = new[] { Blank("room0"), Blank("room1") };
	}

	private static void Yard()
	{
		GameObject windmill = Prefab("Windmill");
		windmill.AddComponent<AnimationEvent>();
		Picture(windmill, "windmill");
		// Spin sends Stop, End and Over at 1, 2 and 3 seconds.
		Anim(windmill, new AnimationClip("Spin", 3).Event(1, "Stop").Event(2, "End").Event(3, "Over"));
		Chapter<CH5>().objs = new[] { windmill };
		// Ball and Photo each get a Button child whose item component's T names it. Photo's button
		// also gets its sprite and a Picture prefab.
		Obj("Button", Obj("Ball")).AddComponent<CH5Item>().T = "Ball";
		ItemButton photo = Obj("Button", Obj("Photo")).AddComponent<ItemButton>();
		photo.T = "Photo";
		photo.sp = Blank("photo");
		photo.image = Prefab("Picture");
		photo.image.AddComponent<SpriteRenderer>();
		photo.image.AddComponent<ItemImage>();
	}

	private static void DogHouse()
	{
		CH6 dogHouse = Chapter<CH6>();
		dogHouse.map = Picture(Obj("Map"), "map");
		// MapFade is not played automatically.
		Anim(dogHouse.map.gameObject, new AnimationClip("MapFade", 2));
		dogHouse.sound = Obj("SoundSP");
		dogHouse.sound.AddComponent<AudioSource>();
	}

	/// <summary>
	/// The constraint lets CH4K and CH4L share the background and sound set up here.
	/// </summary>
	private static void Ex<T>() where T : CH4K, new()
	{
		T chapter = Chapter<T>();
		chapter.bg = Picture(Obj("Background"), "ex-room");
		// isPlaying is set directly rather than through Play, so the manager's AudioSource reads
		// as playing from the start.
		chapter.gameObject.AddComponent<AudioSource>().isPlaying = true;
	}

	private static void ExMap()
	{
		Basics();
		ExMapEvent evt = Obj("ExMap").AddComponent<ExMapEvent>();
		evt.ui = Stage(false);
		evt.sp = Blank("door-open");
		// Doors 9 to 11: door 9 starts closed and its renderer becomes ExMapEvent's btn; doors 10
		// and 11 start open.
		for (int id = 9; id <= 11; id++)
		{
			GameObject door = Obj("Door" + id);
			ExMapButton button = door.AddComponent<ExMapButton>();
			button.id = id;
			button.evt = evt;
			button.open = id != 9;
			SpriteRenderer sprite = Picture(door, "door");
			if (id == 9)
			{
				evt.btn = sprite;
			}
		}
	}

	// Ending and Staff: End3's two texts follow the curves a and a2 of the scene's clip.
	private static AnimationClip Credits(GameObject go, AnimationClip clip, string title)
	{
		go.AddComponent<End3>();
		Obj("Line1", go).AddComponent<TextMesh>().text = title;
		Obj("Line2", go).AddComponent<TextMesh>().text = "謝謝遊玩";
		// Over the clip, a goes from 0 to 1 while a2 goes from 1 to 0. In a 3-second Ending clip
		// at 1 s, a is about 0.33 and a2 about 0.67.
		return clip.Curve((g, v) => g.GetComponent<End3>().a = v, 0, 1).Curve((g, v) => g.GetComponent<End3>().a2 = v, 1, 0);
	}

	private static void Ending(int id)
	{
		Basics();
		GameObject end = Obj("Ending");
		end.AddComponent<Ending>().id = id;
		// The id also names the clip, e.g. id 2 gives Ending2, and the clip plays on wake.
		Anim(end, Credits(end, new AnimationClip("Ending" + id, 3), "結局 " + id), true);
	}

	private static void Staff()
	{
		GameObject staff = Obj("Staff");
		staff.AddComponent<Staff>();
		// Roll lasts 4 seconds and sends Go on its last frame, just before the clip stops.
		Anim(staff, Credits(staff, new AnimationClip("Roll", 4).Event(4, "Go"), "製作人員"), true);
	}

	private static void ED3()
	{
		GameObject screen = Basics();
		GameObject ed = Obj("ED3");
		EndingText text = ed.AddComponent<EndingText>();
		text.textBlock = Obj("Text", ed).AddComponent<Text>();
		// Mom and Child start hidden at alpha 0.
		text.chara = new[] { Picture(Obj("Mom", ed), "mom", 0), Picture(Obj("Child", ed), "child", 0) };
		// Close sits on the Screen rather than on ED3 and is not played automatically. At 2 s it
		// sends GoToMap with "Ending4" to the Screen's behaviours.
		text.ani = Anim(screen, new AnimationClip("Close", 2).Event(2, "GoToMap", "Ending4"));
	}

	private static void SP()
	{
		Basics();
		GameObject sp = Obj("SP");
		CHSP chsp = sp.AddComponent<CHSP>();
		chsp.sprite = Picture(sp, "night");
		chsp.image = new[] { Blank("home"), Blank("door") };
		for (int i = 1; i <= 3; i++)
		{
			// Text1 to Text3 are white with alpha 0, so they start invisible.
			Obj("Text" + i, sp).AddComponent<Text>().color = new Color(1, 1, 1, 0);
		}
	}

	private static void Title()
	{
		Basics();
		TitleLoad title = Obj("Title").AddComponent<TitleLoad>();
		// Load and TrueStart start inactive, so their behaviours are not woken at load.
		title.load = Obj("Load", null, false);
		title.load.AddComponent<FunctionLibrary>();
		title.load.AddComponent<ButtonEffect>();
		title.startrue = Obj("TrueStart", null, false);
		title.startrue.AddComponent<FunctionLibrary>();
		Obj("Logo").AddComponent<GoldenFinger>();
		GameObject caption = Obj("Caption");
		caption.AddComponent<TextMesh>();
		caption.AddComponent<TextLoader>().path = "Title";
		FixRender fix = caption.AddComponent<FixRender>();
		fix.order = 3;
		fix.alpha = 0.8f;
		GameObject sound = Obj("Sound");
		SoundManager manager = sound.AddComponent<SoundManager>();
		manager.au_se = sound.AddComponent<AudioSource>();
		manager.seList = new[] { new AudioClip { name = "click" }, new AudioClip { name = "page" } };
		sound.AddComponent<DontDestroy>();
	}

	private static void Prelude()
	{
		Basics();
		GameObject prelude = Obj("Prelude");
		CH0 ch0 = prelude.AddComponent<CH0>();
		ch0.txt = prelude.AddComponent<TextMesh>();
		// The prelude's sound starts muted.
		prelude.AddComponent<AudioSource>().volume = 0;
		// The 5-second Prelude clip sends PlaySound at 1 s, SetText with 1 at 2 s and with 2 at 3
		// s, and Load at 4 s. It plays only once started.
		Anim(prelude, new AnimationClip("Prelude", 5).Event(1, "PlaySound").Event(2, "SetText", 1).Event(3, "SetText", 2).Event(4, "Load"));
	}

	private static void Map()
	{
		Basics();
		string[] rooms = { "Kitchen", "Living", "Room", "Yard" };
		// Kitchen, Living, Room and Yard get ids 1 to 4 in this order, each with a picture with no
		// sprite name and three state sprites.
		for (int i = 0; i < rooms.Length; i++)
		{
			GameObject room = Obj(rooms[i]);
			Picture(room, null);
			MapButton button = room.AddComponent<MapButton>();
			button.id = i + 1;
			button.states = new[] { Blank("unknown"), Blank("incomplete"), Blank("complete") };
		}
		Picture(Obj("HolyLand"), "holyland").gameObject.AddComponent<MapHolyLand>().sp = Blank("holyland-open");
		Obj("DogHouse").AddComponent<MapBtnDogHouse>();
		Obj("Star").AddComponent<GoToSP>();
	}

	private static void TrueTitle()
	{
		Basics();
		Obj("Start").AddComponent<FunctionLibrary>();
	}

	private static void Thanks()
	{
		Basics();
		Obj("Thanks").AddComponent<ThankMap>();
	}
}
