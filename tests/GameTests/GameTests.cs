/*
 * Tests that play the game's scenes end to end, driving each one with text commands given to
 * Program.Do and checking the active scene, dialog text, sprites, sounds, history and PlayerPrefs.
 * The constructor resets the static game state before each test and points PlayerPrefs at one temp
 * file, and Dispose fails the test if Engine.errors gained any entry. Because every test shares
 * those statics and that one prefs file, the assembly attribute turns off parallel runs. Open
 * loads and settles a scene, then Play and Next step it forward; only "wait" commands appear to
 * move time on.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens a scene of the player's build list and plays it with the player's commands.
// No test may leave an error line behind.
public class GameTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each one and no test
	/// depends on the state another test left behind.
	/// </summary>
	public GameTests()
	{
		Scenes.Register();
		// Every test writes to the same prefs file, and DeleteAll then clears it, so keys such as
		// "Save", "Ending" and "Over" start out absent unless a test sets them.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.json");
		PlayerPrefs.DeleteAll();
		Game.Restart();
		Game.sav = new SaveGame();
		// Game.Restart is followed by explicit resets of sav, ending and load so a save or ending
		// flag from an earlier test cannot carry over.
		Game.ending = 0;
		Game.load = false;
		// Clearing histxt makes the history start empty; the dialog test checks the exact end of
		// this string.
		MainUI.histxt = null;
		OptionButton.enable = true;
		// Cleared here so that Dispose judges only the errors logged during the current test.
		Engine.errors.Clear();
	}

	public void Dispose()
	{
		// Runs after the test body, so an error logged by the game fails the test even when every
		// assertion passed.
		Assert.Empty(Engine.errors);
	}

	private static void Play(params string[] commands)
	{
		foreach (string command in commands)
		{
			// Commands run strictly in order, so a "wait" placed between two commands decides what
			// the second one sees.
			Program.Do(command);
		}
	}

	// Loads the scene and runs its first frame, then the given seconds.
	private static void Open(string scene, float seconds = 0)
	{
		SceneManager.LoadScene(scene);
		// Two frames run even when seconds is 0, so a test that opens a scene and checks it at
		// once still sees the scene's first frame done.
		Engine.Frame();
		Engine.Frame();
		// Tests pass 2 here to let a scene's opening line finish typing before they assert on
		// Shown.
		Engine.Run(seconds);
	}

	// Sends the dialog box Next and lets the line type out, the given number of times.
	private static void Next(int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			// Each step costs 2 seconds of game time, so Next(6) advances 12 seconds in all.
			Play("send Box Next", "wait 2");
		}
	}

	private static GameObject Find(string name)
	{
		// GameObject.Find returns null for a missing object, which the tests use with Assert.Null
		// to check that something was destroyed; names with "/" are hierarchy paths.
		return GameObject.Find(name);
	}

	private static string Scene
	{
		get { return SceneManager.GetActiveScene().name; }
	}

	private static string Shown
	{
		// The text as it stands now, so a half-typed line appears cut short and colored lines keep
		// their rich-text tags.
		get { return MainUI.self.dialog.textBox.text; }
	}

	private static SpriteRenderer Sprite(string name)
	{
		// Calling GetComponent on a missing object throws, so use this only on objects the test
		// expects to exist.
		return Find(name).GetComponent<SpriteRenderer>();
	}

	[Fact]
	public void TitleShowsLoadAndTheTrueTitleByThePrefs()
	{
		// Each reopen reads the prefs afresh: with no "Save" there is no Load button, Ending 8
		// without "Over" switches to TrueTitle, Over 1 keeps Title and shows TrueStart, and Ending
		// 16 switches to TrueTitle again even with Over set.
		Open("Title");
		Assert.Null(Find("Load"));
		PlayerPrefs.SetString("Save", "{}");
		Open("Title");
		Assert.NotNull(Find("Load"));
		Assert.Null(Find("TrueStart"));
		PlayerPrefs.SetInt("Ending", 8);
		Open("Title");
		Assert.Equal("TrueTitle", Scene);
		PlayerPrefs.SetInt("Over", 1);
		Open("Title");
		Assert.Equal("Title", Scene);
		Assert.NotNull(Find("TrueStart"));
		PlayerPrefs.SetInt("Ending", 16);
		Open("Title");
		Assert.Equal("TrueTitle", Scene);
	}

	[Fact]
	public void NewGamePlaysThePreludeIntoTheKitchen()
	{
		// Nonzero ch and a true deadEnd are set first so the test can show that starting the
		// prelude resets them to 0 and false.
		Game.ch = 3;
		Game.deadEnd = true;
		Open("Title");
		Play("send Screen GoToMap Prelude", "wait 1.5");
		TextMesh text = Find("Prelude").GetComponent<TextMesh>();
		AudioSource sound = Find("Prelude").GetComponent<AudioSource>();
		Assert.Equal("很久以前，有一棟小房子。", text.text);
		Assert.Equal(0, Game.ch);
		Assert.False(Game.deadEnd);
		Play("click Prelude", "wait 1.2");
		Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
		Assert.True(sound.isPlaying);
		Play("wait 1");
		Assert.Equal("房子裡住著媽媽和我。", text.text);
		Play("wait 1");
		Assert.Equal("直到那一天……", text.text);
		// The prelude sound is checked at about 0.6 volume and then below 0.6 after a further 0.3
		// seconds, which shows it fading out before the kitchen loads.
		Assert.InRange(sound.volume, 0.6f, 0.62f);
		Play("wait 1");
		Assert.Equal(1, Game.ch);
		Play("wait 0.3");
		Assert.True(sound.volume < 0.6f);
		Play("wait 1");
		Assert.Equal("1Kitchen", Scene);
	}

	[Fact]
	public void TheDialogTypesShowsWaitsBrightensAndHides()
	{
		Open("1Kitchen");
		Assert.Equal("（", Shown);
		Play("wait 2");
		Assert.Equal("（清晨的廚房，飄著咖啡香。）", Shown);
		Next();
		Character mom = Find("Mom(Clone)").GetComponent<Character>();
		// A Next starts the following line typing, and a second Next while it types shows the
		// whole line at once.
		Play("send Box Next");
		Assert.Equal("媽", Shown);
		Assert.Equal(1f, mom.image.color.r);
		Play("send Box Next");
		Assert.Equal("媽：你醒了？早餐在桌上。", Shown);
		Play("send Box Next");
		Assert.Equal("<color=#88ccff>（</color>", Shown);
		// On the narration line the mom image's red drops to 0.4, and it was 1 while she spoke.
		Assert.Equal(0.4f, mom.image.color.r);
		Play("send Box Next");
		Assert.Equal("<color=#88ccff>（門外有腳步聲。）</color>", Shown);
		// After this line the box ignores a Next given within half a second; the following line
		// appears only after the further 1.5-second wait.
		Play("send Box Next", "wait 0.5", "send Box Next");
		Assert.Equal("<color=#88ccff>（門外有腳步聲。）</color>", Shown);
		Play("wait 1.5");
		Assert.Equal("媽：角落那台機器，你去看看。", Shown);
		Next(2);
		Assert.Null(Find("Box"));
		// Each spoken line is added to the history after a newline, and typing fragments are never
		// stored.
		Assert.EndsWith("\n媽：你醒了？早餐在桌上。\n<color=#88ccff>（門外有腳步聲。）</color>\n媽：角落那台機器，你去看看。", MainUI.histxt);
	}

	[Fact]
	public void AChoiceJumpsToItsLabelOnce()
	{
		Game.ch = 2;
		Open("2Living", 2);
		Next();
		Play("send Box Next");
		GameObject sit = Find("Choice/Options/Slot1/Option(Clone)");
		GameObject window = Find("Choice/Options/Slot2/Option(Clone)");
		Assert.Equal("坐下", sit.GetComponent<Text>().text);
		Assert.Equal("看窗外", window.GetComponent<Text>().text);
		// Only two options exist, so the third slot stays empty.
		Assert.Null(Find("Choice/Options/Slot3/Option(Clone)"));
		Assert.True(Find("Choice").GetComponent<Animation>().isPlaying);
		Next();
		Assert.Equal("媽：坐下來陪我一下，好嗎？", Shown);
		// Both options are clicked, but the text that follows is the sit branch's line, so only
		// the first click takes effect.
		sit.SendMessage("OnMouseUpAsButton");
		window.SendMessage("OnMouseUpAsButton");
		Play("wait 2");
		// A speed of -1 on OptionIn shows that the choice animation plays in reverse to hide the
		// options.
		Assert.Equal(-1, Find("Choice").GetComponent<Animation>()["OptionIn"].speed);
		Assert.True(sit.GetComponent<AudioSource>().isPlaying);
		Assert.Null(Find("Choice/Options/Slot1/Option(Clone)"));
		Assert.Null(Find("Choice/Options/Slot2/Option(Clone)"));
		Assert.Equal("媽：你長大了呢。", Shown);
		Next();
		Assert.Equal("媽：你長大了呢。", Shown);
	}

	[Fact]
	public void TheKitchenMachineCgTurnAndTag()
	{
		Open("1Kitchen", 2);
		Assert.Equal(1, Game.ch);
		Next(6);
		// The first click stops the machine's animation; the second removes the machine and starts
		// the CG fading in, which is partly visible 2 seconds later.
		Play("click Machine(Clone)", "wait 2");
		Assert.False(Find("Machine(Clone)").GetComponent<Animation>().isPlaying);
		Play("click Machine(Clone)", "wait 2");
		Assert.Null(Find("Machine(Clone)"));
		Assert.InRange(Sprite("CG(Clone)").color.a, 0.3f, 0.7f);
		Play("click CG(Clone)", "wait 0.5");
		Assert.Equal(1f, Sprite("CG(Clone)").color.a);
		Play("click CG(Clone)", "wait 1");
		Assert.True(Sprite("CG(Clone)").color.a < 1);
		Play("wait 2");
		Assert.Null(Find("CG(Clone)"));
		Assert.Equal("媽：……我好像想起了什麼。", Shown);
		// After the CG, the mom's Image sprite is hidden and her Turned sprite is shown, and that
		// state persists when the kitchen is reopened.
		Assert.Equal(0f, Sprite("Mom(Clone)/Image").color.a);
		Assert.Equal(1f, Sprite("Mom(Clone)/Turned").color.a);
		Next();
		Play("click Choice/Options/Slot1/Option(Clone)", "wait 2");
		Next();
		// The choice in slot 1 sets CH1.T to "Later", and that changes which line plays when the
		// kitchen is entered again from the map.
		Assert.Equal("Later", CH1.T);
		Play("send Screen GoToMap Map", "wait 1.5", "click Kitchen", "wait 1.5", "wait 2");
		Assert.Equal("1Kitchen", Scene);
		Assert.Equal("媽：去其他房間看看吧。", Shown);
		Assert.Equal(1f, Sprite("Mom(Clone)/Turned").color.a);
		Next();
		Assert.Equal(2, Game.ch);
		Play("click Kitchen", "wait 1.5", "wait 2");
		Assert.Equal("媽：你回來了。", Shown);
	}

	[Fact]
	public void TheLivingRoomKeepsItsTagAndCollapseThenEnds()
	{
		Game.ch = 2;
		Open("2Living", 2);
		Next(2);
		Play("click Choice/Options/Slot1/Option(Clone)", "wait 2");
		Next();
		// The living-room choice sets CH2.collapse, so reopening the room plays a different line
		// and keeps the Turned sprite; with ch at 3 it plays another line again.
		Assert.True(CH2.collapse);
		Open("2Living", 2);
		Assert.Equal("媽：明天再來看我吧。", Shown);
		Assert.Equal(1f, Sprite("Mom(Clone)/Turned").color.a);
		Game.ch = 3;
		Open("2Living", 2);
		Assert.Equal("媽：客廳現在好安靜。", Shown);
	}

	[Fact]
	public void TheRoomCrossFadesItsBackgroundAndKeepsItInASave()
	{
		Open("3Room");
		Play("wait 1", "send Box Next");
		// The new background is a clone at sorting order -1, behind the old Room sprite, which
		// fades out and is destroyed.
		Assert.Equal("room1", Sprite("Room(Clone)").sprite.name);
		Assert.Equal(-1, Sprite("Room(Clone)").sortingOrder);
		Assert.True(Sprite("Room").color.a < 1);
		Play("wait 2");
		Assert.Null(Find("Room"));
		Assert.Equal("媽：燈亮了，你的房間還是老樣子。", Shown);
		Play("send UI Save");
		Play("send Manager Background", "wait 2");
		Assert.Equal("room0", Sprite("Room(Clone)(Clone)").sprite.name);
		// The background is changed to room0 after saving, so loading the save must bring back
		// room1, under the plain name Room.
		Game.Restart();
		Open("Title");
		Play("send Load GameLoad", "wait 1.5");
		Assert.Equal("3Room", Scene);
		Assert.Equal("room1", Sprite("Room").sprite.name);
	}

	[Fact]
	public void TheYardItemsWindmillAndImages()
	{
		Open("4Yard", 2);
		Next();
		Assert.Null(Find("Box"));
		Play("click Ball/Button", "wait 2");
		Assert.Null(Find("Ball"));
		Assert.Equal("媽：那是你小時候的球。", Shown);
		Next(2);
		// The first windmill click stops its animation with no dialog box; the second brings a mom
		// line, and the windmill is gone a little later.
		Play("click Windmill(Clone)", "wait 1.2");
		Assert.False(Find("Windmill(Clone)").GetComponent<Animation>().isPlaying);
		Assert.Null(Find("Box"));
		Play("click Windmill(Clone)", "wait 1.1");
		Assert.StartsWith("媽", Shown);
		Play("wait 1.2");
		Assert.Null(Find("Windmill(Clone)"));
		Next();
		Assert.Equal("drawing", Sprite("Drawing(Clone)/Paper").sprite.name);
		Next(2);
		Play("click Photo/Button", "wait 2");
		Assert.Null(Find("Photo"));
		Assert.Equal("媽：照片裡的我們都在笑。", Shown);
		Assert.Equal("photo", Sprite("Picture(Clone)").sprite.name);
		Play("wait 2");
		Assert.Null(Find("Picture(Clone)"));
	}

	[Fact]
	public void TheDogHouseBranchesFadesAndKeepsItsSound()
	{
		Open("DogHouse", 2);
		Next();
		Assert.Equal("媽：我們一起回家吧。", Shown);
		Play("send Box Next");
		Assert.True(Find("Map").GetComponent<Animation>().isPlaying);
		Play("wait 2");
		Assert.Equal("媽：謝謝你陪我走到最後。", Shown);
		GameObject sound = Find("SoundSP");
		Next();
		Assert.Equal("ED3", Scene);
		// The SoundSP object survives the load into ED3 and keeps playing, so the test destroys it
		// before going on.
		Assert.True(sound && sound.GetComponent<AudioSource>().isPlaying);
		UnityEngine.Object.Destroy(sound);
		Open("ExLiving", 2);
		Next();
		// Playing ExLiving sets deadEnd, and that switches DogHouse to its other ending line.
		Assert.True(Game.deadEnd);
		Open("DogHouse", 2);
		Next();
		Assert.Equal("媽：原來……你早就不在了。", Shown);
	}

	[Fact]
	public void TheMapButtonsFollowTheChapter()
	{
		Game.ch = 2;
		Open("Map");
		Assert.Equal("complete", Sprite("Kitchen").sprite.name);
		Assert.Equal("incomplete", Sprite("Living").sprite.name);
		Assert.Equal("unknown", Sprite("Room").sprite.name);
		Assert.Equal("holyland", Sprite("HolyLand").sprite.name);
		// With ch at 2, Room shows "unknown" and clicking it leaves the map open, while Living
		// loads its scene.
		Play("click Room", "wait 1.5");
		Assert.Equal("Map", Scene);
		Play("click Living", "wait 1.5");
		Assert.Equal("2Living", Scene);
		Game.ch = 5;
		Open("Map");
		Assert.Equal("holyland-open", Sprite("HolyLand").sprite.name);
		Play("click DogHouse", "wait 1.5");
		Assert.Equal("DogHouse", Scene);
		Open("Map");
		Play("click Star", "wait 1.5");
		Assert.Equal("SP", Scene);
	}

	[Fact]
	public void ExModeOpensTheExMapAndItsRooms()
	{
		Open("Title");
		// Holding Logo for 1 second with tilt 1, or 3 seconds with tilt 0, does nothing; only a
		// hold of about 2 seconds with tilt 1 opens ExMap.
		Play("tilt 1", "press Logo", "wait 1", "release Logo", "wait 2");
		Assert.Equal("Title", Scene);
		Play("tilt 0", "press Logo", "wait 3");
		Assert.Equal("Title", Scene);
		Play("tilt 1", "press Logo", "wait 2.1", "wait 1.2");
		Assert.Equal("ExMap", Scene);
		Open("Title");
		// Typing the keys E and X also opens ExMap, and doing so sets ch to 4.
		Play("key E X", "wait 1.5", "wait 2");
		Assert.Equal("ExMap", Scene);
		Assert.Equal(4, Game.ch);
		Assert.Equal("（地圖上有三扇門，其中一扇打不開。）", Shown);
		Play("click Door10", "wait 1.5");
		Assert.Equal("ExKitchen", Scene);
		Play("wait 2");
		Next();
		Assert.False(Find("Manager").GetComponent<AudioSource>().isPlaying);
		Assert.True(Sprite("Mom(Clone)/Black").color.a > 0);
		Assert.True(Sprite("Background").color.a < 1);
		Play("wait 4");
		Assert.Equal("<color=#ff6666>媽：這裡不是你該來的地方。</color>", Shown);
		Next();
		Play("wait 1");
		Assert.Equal(5, Game.ch);
		Assert.Equal("ExMap", Scene);
		Assert.Equal("（門都關上了，只剩最後一扇。）", Shown);
		Assert.Equal("door-open", Sprite("Door9").sprite.name);
		Play("click Door10", "wait 1.5");
		Assert.Equal("ExMap", Scene);
		Play("click Door9", "wait 1.5");
		Assert.Equal("Ending1", Scene);
	}

	[Fact]
	public void ASaveLoadsTheSceneLineAndState()
	{
		Open("1Kitchen", 2);
		Next(2);
		CH2.T = "Sofa";
		CH2.collapse = true;
		Game.deadEnd = true;
		Play("send UI Save");
		Assert.True(Find("UI/Saved").GetComponent<Animation>().isPlaying);
		Game.Restart();
		// Restart and a fresh SaveGame make sure that the scene, line, ch, CH2.T, CH2.collapse and
		// deadEnd checked below can only come from the saved data.
		Game.sav = new SaveGame();
		Open("Title");
		Play("send Load GameLoad", "wait 1.5", "wait 2");
		Assert.Equal("1Kitchen", Scene);
		Assert.Equal("媽：你醒了？早餐在桌上。", Shown);
		Assert.Equal(1, Game.ch);
		Assert.Equal("Sofa", CH2.T);
		Assert.True(CH2.collapse);
		Assert.True(Game.deadEnd);
	}

	[Fact]
	public void TheHistoryScrollsKeepsFifteenLinesAndCarriesOver()
	{
		Open("1Kitchen");
		Play("send UI OpenHistory");
		RectTransform content = Find("UI/History/Content").GetComponent<RectTransform>();
		Assert.Equal(0, content.anchoredPosition.y);
		Play("drag -3", "send UI HistoryDrag");
		// A drag of -3 moves the content to -150, which is 50 units per drag step; -100 would give
		// -5000 but stops at -1000, and a positive drag stops at 0.
		Assert.Equal(-150, content.anchoredPosition.y);
		Play("drag -100", "send UI HistoryDrag");
		Assert.Equal(-1000, content.anchoredPosition.y);
		Play("send UI OpenHistory");
		Assert.Equal(0, content.anchoredPosition.y);
		Play("drag 100", "send UI HistoryDrag");
		Assert.Equal(0, content.anchoredPosition.y);
		Play("send UI CloseHistory");
		Assert.Null(Find("UI/History"));
		for (int i = 1; i <= 20; i++)
		{
			MainUI.self.AddHistory("line " + i);
		}
		string[] lines = MainUI.histxt.Split('\n');
		Assert.Equal(15, lines.Length);
		Assert.Equal("line 6", lines[0]);
		Assert.Equal("line 20", lines[14]);
		Open("2Living");
		Assert.StartsWith("line 7\n", Find("UI").GetComponent<MainUI>().his.GetComponentInChildren<Text>().text);
	}

	[Fact]
	public void EndingsRecordTheirBitAndED3PlaysItsLines()
	{
		PlayerPrefs.SetInt("Ending", 1);
		PlayerPrefs.SetInt("Over", 1);
		UnityEngine.Object.DontDestroyOnLoad(new GameObject("SoundSP"));
		Open("Ending4");
		Play("wait 1.5");
		Assert.Equal(0.5f, Find("Ending/Line1").GetComponent<TextMesh>().color.a, 1);
		Assert.Equal(0.5f, Find("Ending/Line2").GetComponent<TextMesh>().color.a, 1);
		Play("wait 1.6");
		// Starting from an Ending value of 1, Ending4 gives 9, which is 1 plus 8; the other flag
		// is kept and Ending4 adds 8.
		Assert.Equal(9, PlayerPrefs.GetInt("Ending"));
		// The ending removes the SoundSP object, which was kept across loads.
		Assert.Null(Find("SoundSP"));
		Play("wait 1.2");
		Assert.Equal("Title", Scene);
		Open("ED3");
		Text text = Find("ED3/Text").GetComponent<Text>();
		Play("click ED3", "click ED3", "wait 2");
		Assert.Equal("那天以後，我們搬了家。", text.text);
		// A double click while the next part is still fading in leaves the text as it was.
		Play("click ED3", "click ED3", "wait 0.5");
		Assert.True(Sprite("ED3/Mom").color.a > 0);
		Assert.Equal("那天以後，我們搬了家。", text.text);
		Play("wait 2", "click ED3", "wait 2", "click ED3", "wait 3", "click ED3");
		Assert.True(Find("Screen").GetComponent<Animation>().isPlaying);
		Play("wait 2", "wait 1.5");
		Assert.Equal("Ending4", Scene);
	}

	[Fact]
	public void TheTrueEndingFillsItsTextsAndRollsTheStaff()
	{
		Open("TrueTitle");
		Play("send Start PlayTrueScene", "wait 1.5");
		Assert.Equal("SP", Scene);
		// PlayTrueScene sets "Over" to 1 as it moves to the SP scene.
		Assert.Equal(1, PlayerPrefs.GetInt("Over"));
		Play("click SP", "click SP", "wait 0.5");
		Text first = Find("SP/Text1").GetComponent<Text>();
		Assert.Equal("夜深了。", first.text);
		Assert.True(first.color.a > 0);
		Assert.Equal(string.Empty, Find("SP/Text2").GetComponent<Text>().text);
		Play("wait 2", "click SP", "wait 2", "click SP", "wait 4");
		Assert.Equal("home", Sprite("SP").sprite.name);
		Assert.Equal(string.Empty, first.text);
		Play("click SP", "wait 2", "click SP");
		Assert.NotNull(Find("Staff"));
		// Once the staff roll starts, the CHSP component is removed, but the scene stays on SP
		// until the roll ends.
		Assert.Null(Find("SP").GetComponent<CHSP>());
		Assert.Equal("SP", Scene);
		Play("wait 4.5");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void ThanksWaitsForAClickAndBackToTitleLeaves()
	{
		Open("Thanks");
		// The first click on Thanks does not leave the scene; only the second returns to Title.
		Play("click Thanks", "wait 1.5");
		Assert.Equal("Thanks", Scene);
		Play("click Thanks", "wait 1.5");
		Assert.Equal("Title", Scene);
		Open("1Kitchen");
		Play("send UI BackToTitle", "wait 1.5");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void SmallPartsOfTheTitle()
	{
		PlayerPrefs.SetString("Save", "{}");
		Open("Title");
		Play("press Load");
		// Pressing Load shrinks it to 0.9 scale, and releasing it restores 1.
		Assert.Equal(0.9f, Find("Load").transform.localScale.x);
		Play("release Load");
		Assert.Equal(1f, Find("Load").transform.localScale.x);
		GameObject caption = Find("Caption");
		Assert.Equal("夜裡的\n小房子", caption.GetComponent<TextMesh>().text);
		Assert.Equal(3, caption.GetComponent<Renderer>().sortingOrder);
		Assert.Equal(0.8f, caption.GetComponent<TextMesh>().color.a);
		Image black = Find("Screen").GetComponent<Image>();
		Play("wait 1");
		Assert.Equal(0f, black.color.a);
		Play("send Sound PlaySEByNumber 1");
		Assert.Equal("page", Find("Sound").GetComponent<AudioSource>().lastOneShot.name);
		GameObject sound = Find("Sound");
		Play("send Screen GoToMap Map", "wait 0.5");
		Assert.True(black.color.a > 0.5f);
		Play("wait 1");
		Assert.Equal("Map", Scene);
		// The Sound object still exists after the move to Map, so it is kept across the scene
		// load.
		Assert.True(sound);
	}
}
