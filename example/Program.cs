// The start: does the engine's part for one level (builds the objects its scene holds, runs
// frames, presses the button) and lets the game's own scripts play it through.
using UnityEngine;
using UnityEngine.UI;

Host.Reset(3);
PlayerPrefs.SetInt("Mel", 3);

var player = new GameObject("Player");
player.AddComponent<SpriteRenderer>();
var animator = player.AddComponent<Animator>();
player.AddComponent<Rigidbody2D>();
player.AddComponent<BoxCollider2D>();
var controller = player.AddComponent<CharacterController1>();
controller.groundCheck = new GameObject("GroundCheck").transform;
controller.Right = new GameObject("Right").transform;
var music = new GameObject("Audio");
music.AddComponent<AudioSource>();
player.AddComponent<LoadLevel>().Audio1 = music;

var end = new GameObject("EndLevel");
end.transform.position = new Vector3(30, 0, 0);
end.AddComponent<BoxCollider2D>().isTrigger = true;

var timer = new GameObject("Timer").AddComponent<Text>();
timer.gameObject.AddComponent<Timer>();

var next = new GameObject("NextLevel");
next.AddComponent<Animator>();
var nextImage = next.AddComponent<Image>();
nextImage.raycastTarget = false;
var nextButton = next.AddComponent<ChecTime>();

// The right arrow is held until the player reaches the end of the level.
controller.Move(1);
while (!animator.GetBool("Win") && Time.time < 10) Host.Frame();
controller.Move(0);
// The NextLevel button becomes clickable once the win sequence has run.
while (!nextImage.raycastTarget && Time.time < 20) Host.Frame();
var timerText = timer.text;
nextButton.Enter();
while (Application.loadedLevelName == "" && Time.time < 30) Host.Frame();

System.Console.WriteLine(timerText);
System.Console.WriteLine("Finish time: " + PlayerPrefs.GetFloat("TimeWiner"));
System.Console.WriteLine("level_id: " + PlayerPrefs.GetInt("level_id") + ", Load: " + PlayerPrefs.GetInt("Load"));
System.Console.WriteLine("Scene requested: " + Application.loadedLevelName);
return Application.loadedLevelName == "Lading" && Host.Errors.Count == 0 ? 0 : 1;
