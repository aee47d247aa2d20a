using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test does a scene's part: it makes the objects a script reads, wires its fields and drives frames, keys and triggers.
public class GameTests
{
/// <summary>
/// xUnit makes a new instance for each test, so this reset runs before every one; with parallel
/// runs turned off, no two tests touch the static engine at once.
/// </summary>
public GameTests()
{
	CleanEngine();
}

static void CleanEngine()
{
	// Loading scene 0 empties the engine's object list, so no earlier test's behaviours get
	// frames, and puts the index at 0, which LoadsAfter checks before the awaited load.
	SceneManager.LoadScene(0);
	// Keys and axes stay set across frames until removed, so a key left held by one test would act
	// in the next.
	Input.keys.Clear();
	Input.axes.Clear();
}

static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

static T Make<T>(string name = "") where T : Component, new()
{
	return new GameObject(name).AddComponent<T>();
}

static GameObject Hidden(string name = "")
{
	var o = new GameObject(name);
	o.SetActive(false);
	return o;
}

static void Run(float seconds)
{
	// Frames of 0.5 s until seconds is reached: 1.5 gives three frames, 0.5 gives one and 0 none;
	// halves add up exactly in float, so the count does not drift.
	for (float t = 0; t < seconds; t += 0.5f) {
		MonoBehaviour.Frame(0.5f);
	}
}

// The scene asked for is still 0 half a second before, and is the next one at that time.
static void LoadsAfter(float seconds, int next)
{
	// For 8 s this is fifteen frames, 7.5 s in all; the one frame after the check makes 8 s.
	Run(seconds - 0.5f);
	Assert.Equal(0, Scene);
	Run(0.5f);
	Assert.Equal(next, Scene);
}

static AudioSource SoundManager()
{
	var source = Make<AudioSource>("SoundManager");
	source.gameObject.AddComponent<SoundManagerScript>();
	// A zero-length frame runs the new script's Start without moving the clock, so no waiting
	// coroutine wakes.
	MonoBehaviour.Frame(0);
	return source;
}

static char_ObjectControl Player(string level, string room)
{
	// No frame is run here, so the control script's Start and Update are not called and tests
	// reach it only through trigger messages; nesne and dolap start hidden so opening them shows
	// as a switch to active.
	var player = Make<char_ObjectControl>("Player");
	player.text = Make<TextMesh>();
	player.textOpen = Make<TextMesh>();
	player.textRoom = Make<TextMesh>();
	player.textRoom.text = room;
	player.level_Text = Make<TextMesh>();
	player.level_Text.text = level;
	player.nesne = Hidden("nesne");
	player.dolap = Hidden("dolap");
	return player;
}

static Collider2D Touch(char_ObjectControl player, string message, string name)
{
	// A fresh object each call, so the script sees a collider with exactly the name under test,
	// and the test can read back whether it was hidden.
	var thing = Make<Collider2D>(name);
	player.gameObject.SendMessage(message, thing);
	return thing;
}

[Fact]
public void MainMenu_PlayAsksForScene22_QuitReachesTheHost()
{
	var menu = Make<main_Menu>();
	var quit = false;
	// Quit only raises the engine's quitting event, so this handler is how the test sees the menu
	// quit.
	Application.quitting += () => quit = true;
	menu.PlayGame();
	Assert.Equal(22, Scene);
	menu.QuitGame();
	Assert.True(quit);
}

static void Timed<T>(float seconds, int next) where T : MonoBehaviour, new()
{
	// Each timed scene starts at index 0 again; without this the second run would find the
	// previous scene's index and fail the first check in LoadsAfter.
	CleanEngine();
	Make<T>();
	LoadsAfter(seconds, next);
}

[Fact]
public void TimedScenes_LoadTheNextOneAtTheirTimeAndNotBefore()
{
	Timed<start_Scene>(8, 1);
	Timed<okul_Scene>(6, 13);
	Timed<hastane_Scene>(10, 19);
}

[Fact]
public void Walking_AxesMoveThePlayerAndTheAnimator_VelocityIsClampedBothWays()
{
	// The test expects speed 2 over a half-second frame with the axes at (1, -1) to move the
	// player 1 across and 1 down, and the x velocity of 5 to come back as maxSpeed 3 while y stays
	// 1.
	var body = Make<Rigidbody2D>("Player");
	var animator = body.gameObject.AddComponent<Animator>();
	var walk = body.gameObject.AddComponent<char_WalkController>();
	walk.speed = 2;
	walk.maxSpeed = 3;
	Input.axes["Horizontal"] = 1;
	Input.axes["Vertical"] = -1;
	body.velocity = new Vector2(5, 1);
	MonoBehaviour.Frame(0.5f);
	Assert.Equal(new Vector2(1, -1), walk.transform.position);
	Assert.Equal((1f, -1f), (animator.GetFloat("speed"), animator.GetFloat("speedY")));
	Assert.Equal(new Vector2(3, 1), body.velocity);

	// Reversed axes bring the player back to the origin, and -5 is clamped to -3 on the negative
	// side.
	Input.axes["Horizontal"] = -1;
	Input.axes["Vertical"] = 1;
	body.velocity = new Vector2(-5, 1);
	MonoBehaviour.Frame(0.5f);
	Assert.Equal(new Vector2(0, 0), walk.transform.position);
	Assert.Equal(new Vector2(-3, 1), body.velocity);
}

[Theory]
[InlineData("0", "Salon", "Kapı", "E ile çık")]
[InlineData("0", "Çocuğun Odası", "PC", "E ile aç")]
[InlineData("0", "Çocuğun Odası", "Kasa", "E ile kasayı aç")]
[InlineData("1", "Koridor", "Salon", "E ile gir")]
[InlineData("2", "Koridor", "Dış Kapı", "Çıkamazsın")]
[InlineData("1", "Mutfak", "Masa", "E ile kahvaltı yap")]
[InlineData("1", "Mutfak", "Buzdolabı", null)]
[InlineData("4", "Hastane", "Kapı", "Çıkamazsın")]
[InlineData("4", "Hastane", "Cam", "E'ye bas")]
public void Prompts_FollowLevelAndRoom_ExitClearsThem(string level, string room, string name, string prompt)
{
	// Enter puts the collider's name in text and the level-and-room prompt in textOpen; a null
	// prompt means textOpen is left at its starting null. Exit clears both to empty.
	var player = Player(level, room);
	Touch(player, "OnTriggerEnter2D", name);
	Assert.Equal((name, prompt), (player.text.text, player.textOpen.text));
	Touch(player, "OnTriggerExit2D", name);
	Assert.Equal(("", ""), (player.text.text, player.textOpen.text));
}

[Fact]
public void Prompts_NoneForAnOpenPC_NoNameForTheCorridor()
{
	var player = Player("0", "Çocuğun Odası");
	// With the PC already open, entering it names it but gives no prompt, and entering Koridor
	// afterwards leaves both texts as they were.
	player.isOpen = true;
	Touch(player, "OnTriggerEnter2D", "PC");
	Touch(player, "OnTriggerEnter2D", "Koridor");
	Assert.Equal(("PC", null), (player.text.text, player.textOpen.text));
}

[Theory]
[InlineData("0", "Salon", "Kapı", 2)]
[InlineData("1", "Mutfak", "Kapı", 8)]
[InlineData("2", "Çocuğun Odası", "Kapı", 13)]
[InlineData("0", "Koridor", "Çocuğun Odası", 1)]
[InlineData("0", "Koridor", "Yatak Odası", 3)]
[InlineData("0", "Koridor", "Salon", 4)]
[InlineData("0", "Koridor", "Mutfak", 5)]
[InlineData("1", "Koridor", "Çocuğun Odası", 7)]
[InlineData("1", "Koridor", "Yatak Odası", 11)]
[InlineData("1", "Koridor", "Salon", 10)]
[InlineData("1", "Koridor", "Mutfak", 9)]
[InlineData("2", "Koridor", "Çocuğun Odası", 12)]
[InlineData("2", "Koridor", "Yatak Odası", 16)]
[InlineData("2", "Koridor", "Salon", 15)]
[InlineData("2", "Koridor", "Mutfak", 14)]
public void UsingADoor_WithE_HidesItPlaysOpenAndLoadsItsSceneASecondLater(string level, string room, string name, int scene)
{
	var sounds = SoundManager();
	var player = Player(level, room);
	// A stay without E changes nothing; the same door is then sent again with E held.
	var door = Touch(player, "OnTriggerStay2D", name);
	Assert.True(door.gameObject.activeSelf);
	Input.keys.Add(KeyCode.E);
	player.gameObject.SendMessage("OnTriggerStay2D", door);
	Assert.False(door.gameObject.activeSelf);
	// Single also proves the first stay played no sound.
	Assert.Equal("open_Sound", sounds.played.Single().name);
	// The load comes two half-second frames later, so the scene is still 0 after the first.
	LoadsAfter(1, scene);
}

[Theory]
[InlineData("0", "Çocuğun Odası", "Kasa", 6)]
[InlineData("2", "Çocuğun Odası", "Kasa", 17)]
[InlineData("1", "Mutfak", "Masa", 21)]
[InlineData("4", "Hastane", "Cam", 18)]
public void UsingKasaMasaOrCam_WithE_LoadsItsSceneAtOnce(string level, string room, string name, int scene)
{
	var player = Player(level, room);
	// E is held before the first stay, and the scene changes within that message, with no frame
	// run.
	Input.keys.Add(KeyCode.E);
	Touch(player, "OnTriggerStay2D", name);
	Assert.Equal(scene, Scene);
}

[Theory]
[InlineData("0", "Çocuğun Odası", "PC", "nesne", "pc_Sound", "", true)]
[InlineData("0", "Çocuğun Odası", "Dolap", "dolap", "unlock_Sound", null, false)]
[InlineData("0", "Yatak Odası", "Dolap", "nesne", "unlock_Sound", "", false)]
[InlineData("0", "Salon", "TV", "nesne", "tv_Sound", "", true)]
[InlineData("0", "Mutfak", "Buzdolabı", "nesne", "unlock_Sound", "", false)]
[InlineData("2", "Çocuğun Odası", "Dolap", "dolap", "unlock_Sound", "HAYIR OLAMAZZ!", false)]
[InlineData("4", "Hastane", "TV", "nesne", "tv_Sound", "İşaret yok", false)]
[InlineData("4", "Hastane", "Dolap", "dolap", "unlock_Sound", "Kasa yok", false)]
public void OpeningThings_WithE_ShowsWhatIsInsideWithItsSound(string level, string room, string name, string opened, string sound, string prompt, bool staysShown)
{
	var sounds = SoundManager();
	var player = Player(level, room);
	Input.keys.Add(KeyCode.E);
	var thing = Touch(player, "OnTriggerStay2D", name);
	// opened names which of the player's two hidden objects should turn on, and the matching flag,
	// isOpen or isOpenDolap, must be set with it.
	var inside = opened == "nesne" ? player.nesne : player.dolap;
	Assert.True(inside.activeSelf);
	Assert.True(opened == "nesne" ? player.isOpen : player.isOpenDolap);
	// staysShown tells whether the touched thing's own object stays active: the PC stays, a Dolap
	// is hidden.
	Assert.Equal((sound, prompt, staysShown), (sounds.played.Single().name, player.textOpen.text, thing.gameObject.activeSelf));
}

[Fact]
public void SoundManager_PlaysEachNamedClip_AnyOtherNameNothing()
{
	var sounds = SoundManager();
	foreach (var name in new[] { "tv", "open", "pc", "unlock", "glass" }) {
		// PlaySound is static, so it reaches the source the SoundManager helper set up; glass
		// plays nothing.
		SoundManagerScript.PlaySound(name);
	}
	Assert.Equal(new[] { "tv_Sound", "open_Sound", "pc_Sound", "unlock_Sound" }, sounds.played.Select(c => c.name));
}

static kasa_Controller Safe(string level)
{
	// The controller shares its object with the AudioSource that plays the unlock sound; the
	// manager object starts hidden, so the engine holds back its Start until the safe opens.
	var safe = Make<AudioSource>("Kasa").gameObject.AddComponent<kasa_Controller>();
	safe.text = Make<Text>().gameObject;
	safe.textNot = Hidden();
	safe.kasaopen = Hidden();
	safe.btn = new GameObject("btn");
	safe.txtfield = new GameObject("txtfield");
	safe.manager = Hidden("manager");
	safe.manager.AddComponent<AudioSource>();
	safe.manager.AddComponent<kasa_GameManager>().text_Silah = Hidden();
	safe.level_Text = Make<TextMesh>();
	safe.level_Text.text = level;
	// This frame runs the controller's Start only; the hidden manager is not live and waits.
	MonoBehaviour.Frame(0);
	return safe;
}

[Fact]
public void Safe_OpensForRÜYAOnly_AndStartsItsManager()
{
	var safe = Safe("0");
	var played = safe.GetComponent<AudioSource>().played;
	// RUYA without the Ü must neither open the safe nor play a sound.
	safe.text.GetComponent<Text>().text = "RUYA";
	safe.buttonclicked();
	Assert.False(safe.kasaopen.activeSelf || safe.manager.activeSelf);
	Assert.Empty(played);

	// Cleared so the check after the next frame shows the manager's Start ran once the manager was
	// shown.
	kasa_GameManager.gun_Sound = null;
	safe.text.GetComponent<Text>().text = "RÜYA";
	safe.buttonclicked();
	Assert.Equal("unlock_Sound", played.Single().name);
	Assert.True(safe.kasaopen.activeSelf && safe.textNot.activeSelf && safe.manager.activeSelf);
	Assert.False(safe.btn.activeSelf || safe.txtfield.activeSelf);
	// With the manager now active, this is its first live frame and its Start runs.
	MonoBehaviour.Frame(0);
	Assert.NotNull(kasa_GameManager.gun_Sound);
}

[Theory]
[InlineData("3", 12)]
[InlineData("0", 1)]
public void Safe_EscapeLeavesByLevel(string level, int scene)
{
	Safe(level);
	Input.keys.Add(KeyCode.Escape);
	MonoBehaviour.Frame(0);
	Assert.Equal(scene, Scene);
}

static void InsideTheSafe<T>(int scene) where T : MonoBehaviour, new()
{
	CleanEngine();
	var sounds = Make<AudioSource>("manager");
	// dynamic lets one body set the same-named fields on either manager type.
	dynamic manager = sounds.gameObject.AddComponent<T>();
	GameObject cam1 = manager.cam1 = new GameObject("cam1"), text_Not = manager.text_Not = new GameObject("text_Not");
	GameObject cam2 = manager.cam2 = Hidden("cam2"), text_Silah = manager.text_Silah = Hidden("text_Silah");
	// Q before the gun is shown does nothing: no sound, and the first camera and text stay up.
	Input.keys.Add(KeyCode.Q);
	MonoBehaviour.Frame(0);
	Assert.Empty(sounds.played);
	Assert.True(cam1.activeSelf && text_Not.activeSelf && !cam2.activeSelf && !text_Silah.activeSelf);

	Input.keys.Clear();
	// F swaps the views: cam1 and text_Not go off, cam2 and text_Silah come on, still silently.
	Input.keys.Add(KeyCode.F);
	MonoBehaviour.Frame(0);
	Assert.True(!cam1.activeSelf && !text_Not.activeSelf && cam2.activeSelf && text_Silah.activeSelf);
	Assert.Empty(sounds.played);

	// F stays held with Q; over two frames exactly one gun sound is expected, so a held Q shoots
	// once.
	Input.keys.Add(KeyCode.Q);
	MonoBehaviour.Frame(0);
	MonoBehaviour.Frame(0);
	Assert.Equal("gun_Sound", sounds.played.Single().name);
	LoadsAfter(1, scene);
}

[Fact]
public void InsideTheSafe_FShowsTheGun_QThenShootsOnceAndLoadsTheNextScene()
{
	InsideTheSafe<kasa_GameManager>(7);
	InsideTheSafe<kasa_Gamemanager2>(23);
}

// What the texts show at the end of each second, after the script's Start.
static string[] Seconds(int seconds, params TextMesh[] texts)
{
	MonoBehaviour.Frame(0);
	var shown = new List<string>();
	for (int i = 0; i < seconds; i++) {
		MonoBehaviour.Frame(1);
		// Null texts join as empty, giving entries such as "Erken geldin|".
		shown.Add(string.Join("|", texts.Select(t => t.text)));
	}
	return shown.ToArray();
}

[Fact]
public void Dialogues_ShowEachLineAtItsTimeThenClear()
{
	// Expected for koridor: the mother's line from the first second, the boy's from the second,
	// his line changing at the fourth, and both cleared at the sixth.
	var koridor = Make<koridor_Gamemanager>();
	koridor.maria = Make<TextMesh>();
	koridor.boy = Make<TextMesh>();
	Assert.Equal(new[] { "Erken geldin|", "Erken geldin|Evet anne", "Erken geldin|Evet anne",
		"Erken geldin|Bir şeyi kontrol etmeliyim", "Erken geldin|Bir şeyi kontrol etmeliyim", "|" }, Seconds(6, koridor.maria, koridor.boy));

	var mutfak = Make<mutfak_Gamemanager>();
	mutfak.maria = Make<TextMesh>();
	mutfak.boy = Make<TextMesh>();
	Assert.Equal(new[] { "Günaydın|", "Günaydın|Günaydın anne", "Kahvaltı hazır|Günaydın anne", "Sonra okula gitmelisin|Günaydın anne",
		"Sonra okula gitmelisin|Günaydın anne", "Sonra okula gitmelisin|Tamam anne", "|" }, Seconds(7, mutfak.maria, mutfak.boy));

	var uyanis = Make<uyanis_Gamemanager>();
	uyanis.boy = Make<TextMesh>();
	Assert.Equal(new[] { "Oh, sadece rüyaymış", "Oh, sadece rüyaymış", "" }, Seconds(3, uyanis.boy));

	var son = Make<son_Gamemanager>();
	son.boy = Make<TextMesh>();
	var lines = new[] { "Bu sefer silah yok camdan atlamalı mıyım?", "Ya bu gerçek ise ve ölürsem?", "Ya bu bir rüya ise ve uyanırsam?" };
	Assert.Equal(new[] { lines[0], lines[0], lines[1], lines[1], lines[1], lines[2], lines[2] }, Seconds(7, son.boy));
	// After seven seconds of lines the scene is still 0; the eighth second loads 20.
	Assert.Equal(0, Scene);
	MonoBehaviour.Frame(1);
	Assert.Equal(20, Scene);
}

[Fact]
public void BreakingGlass_PlaysOnStart()
{
	var sounds = Make<AudioSource>();
	sounds.gameObject.AddComponent<son_SoundManager>();
	// Frame(0) runs Start alone, and the one glass clip is expected from it.
	MonoBehaviour.Frame(0);
	Assert.Equal("glass_Sound", sounds.played.Single().name);
}
}
