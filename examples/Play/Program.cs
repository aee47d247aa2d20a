// Does Unity's part for the game's opening, with the game's own scripts on the stand-in engine:
// the main menu, the intro (scene 22) and the child's room at level 0 (scene 1), up to the safe (scene 6).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Scene index read fresh on each call.
int Scene() => SceneManager.GetActiveScene().buildIndex;

// Scene 0, the main menu: the Play button calls PlayGame.
new GameObject("Main Menu").AddComponent<main_Menu>().PlayGame();
// PlayGame asks for scene 22; the index changes at once.
Console.WriteLine($"Play clicked: scene {Scene()}");

// Scene 22, the intro.
new GameObject("Start").AddComponent<start_Scene>();
float time = 0;
// The loop ends only when the intro loads another scene, scene 1 after 8 s.
while (Scene() == 22) {
	MonoBehaviour.Frame(0.1f);
	time += 0.1f;
}
Console.WriteLine($"Intro over after {time:0.0} s: scene {Scene()}");

// Scene 1, the child's room at level 0.
var player = new GameObject("Player");
player.AddComponent<Rigidbody2D>();
player.AddComponent<Animator>();
var walk = player.AddComponent<char_WalkController>();
walk.speed = 3;
walk.maxSpeed = 5;
var control = player.AddComponent<char_ObjectControl>();
control.text = new GameObject("Text").AddComponent<TextMesh>();
control.textOpen = new GameObject("TextOpen").AddComponent<TextMesh>();
control.textRoom = new GameObject("TextRoom").AddComponent<TextMesh>();
control.textRoom.text = "Çocuğun Odası";
control.level_Text = new GameObject("Level").AddComponent<TextMesh>();
control.level_Text.text = "0";
control.nesne = new GameObject("PC Screen");
control.nesne.SetActive(false);
control.dolap = new GameObject("Open Dolap");
control.dolap.SetActive(false);
var sounds = new GameObject("SoundManager").AddComponent<AudioSource>();
sounds.gameObject.AddComponent<SoundManagerScript>();
var pc = new GameObject("PC").AddComponent<Collider2D>();
var kasa = new GameObject("Kasa").AddComponent<Collider2D>();

void Show(string step)
{
	var at = player.transform.position;
	Console.WriteLine($"{step,-22} scene {Scene()} | {control.textRoom.text}: \"{control.text.text}\" \"{control.textOpen.text}\""
		+ $" | player at ({at.x:0.0}, {at.y:0.0}) | PC screen {(control.nesne.activeSelf ? "on" : "off")}"
		+ $" | clips: {string.Join(", ", sounds.played.Select(c => c.name))}");
}

void Use(Collider2D thing)
{
	// E is held only for this one message, so no later frame sees it.
	Input.keys.Add(KeyCode.E);
	player.SendMessage("OnTriggerStay2D", thing);
	Input.keys.Remove(KeyCode.E);
}

// The first frame runs each new behaviour's Start.
MonoBehaviour.Frame(0.1f);
Show("Room shown");
Input.axes["Horizontal"] = 1;
// Ten 0.1 s frames at speed 3 move the player about 3.0 to the right.
for (int i = 0; i < 10; i++) {
	MonoBehaviour.Frame(0.1f);
}
Input.axes["Horizontal"] = 0;
Show("Walked right 1 s");
player.SendMessage("OnTriggerEnter2D", pc);
Show("At the PC");
Use(pc);
Show("E on the PC");
player.SendMessage("OnTriggerExit2D", pc);
Show("Left the PC");
player.SendMessage("OnTriggerEnter2D", kasa);
Show("At the Kasa");
Use(kasa);
Show("E on the Kasa");
