// The start: plays the engine's part for one scene of the main round, frame by frame, through the stand-in in stubs/.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

// Tagged "mouse", the tag the tests give the mouse that touches cheese and the goal.
GameObject mouse = new GameObject("mouse") { tag = "mouse" };
Animation animation = mouse.AddComponent<Animation>();
walkingAvatar avatar = mouse.AddComponent<walkingAvatar>();
avatar.speed = 2;
avatar.turnSpeed = 90;
mouse.AddComponent<Animator>();
mouse.AddComponent<WalkingMouse>();
// Engine.Touch hands each side the other's first Collider, so without this the cheeses and the
// goal would receive null.
mouse.AddComponent<BoxCollider>();

new GameObject("hud").AddComponent<Cheese_Controller>();
GameObject[] cheeses = new GameObject[3];
for (int i = 0; i < cheeses.Length; i++)
{
    cheeses[i] = new GameObject("cheese " + (i + 1));
    cheeses[i].AddComponent<collect_cheese>();
    cheeses[i].AddComponent<MeshRenderer>();
    cheeses[i].AddComponent<BoxCollider>();
    // Starts off, as in the tests, which expect taking the cheese to switch it on.
    cheeses[i].AddComponent<AudioSource>().enabled = false;
}

GameObject catCam = new GameObject("cat cam");
catCam.AddComponent<ScreenOverlay>();
mouseWin goal = new GameObject("goal").AddComponent<mouseWin>();
goal.gameObject.AddComponent<BoxCollider>();
goal.mwin = new GameObject("mwin");
goal.mwin.SetActive(false);
goal.c_lose = new GameObject("c_lose");
goal.c_lose.SetActive(false);
goal.theCatCam = catCam.AddComponent<Camera>();
goal.sceneName = "MouseWins";

// A held key stays down across every step until Release, while Input.Press would last one frame
// only.
Input.Hold(KeyCode.UpArrow);
for (int frame = 0; frame < 5; frame++)
{
    // Each step adds 0.1 to Time.time, so the lines read 0.1 s to 0.5 s. The first step also runs
    // each script's Start before its Update.
    Engine.Step(0.1f);
    Console.WriteLine($"{Time.time:0.0}s: the mouse is at z = {mouse.transform.position.z:0.00}, playing {(animation.IsPlaying("walk") ? "walk" : "idle")}");
}
Input.Release(KeyCode.UpArrow);

foreach (GameObject cheese in cheeses)
{
    Engine.Touch(mouse, cheese, "OnTriggerEnter");
    Console.WriteLine($"{Time.time:0.0}s: the mouse takes {cheese.name}; the HUD's box follows");
    // The step runs the HUD's OnGUI, and GUI.Box prints its text to the console.
    Engine.Step(0.1f);
}

Engine.Touch(mouse, goal.gameObject, "OnTriggerEnter");
Console.WriteLine($"{Time.time:0.0}s: the mouse reaches the goal; mwin shown: {goal.mwin.activeSelf}, c_lose shown: {goal.c_lose.activeSelf}");
// LoadScene sets loadedScene, so the loop stops at the step that loads. The tests expect a win to
// load its scene five seconds after the touch.
while (SceneManager.loadedScene == null)
{
    Engine.Step(1);
    Console.WriteLine($"{Time.time:0.0}s: {(SceneManager.loadedScene == null ? "waiting" : "the next scene is " + SceneManager.loadedScene)}");
}
