using System;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.VR;
using UnityStandardAssets.ImageEffects;
using Xunit;

// The engine stand-in and Cheese_Controller keep static state: one test at a time, each from a clean state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        Engine.Reset();
        Cheese_Controller.CheeseCount = 0;
    }

    static GameObject Make(string name, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.AddComponent<BoxCollider>();
        return o;
    }

    static GameObject Hidden(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static Camera CatCam()
    {
        GameObject cam = new GameObject("cat cam");
        // The overlay sits on the camera's object, where theCatCam.GetComponent<ScreenOverlay>()
        // finds it. The win and catch tests expect it switched off.
        cam.AddComponent<ScreenOverlay>();
        return cam.AddComponent<Camera>();
    }

    // Nothing has loaded half a second before the wait is over, and sceneName has once it is.
    static void LoadsAfter(float seconds, string sceneName)
    {
        // Waits are checked only during a step, against the summed Time.time. A WaitForSeconds(5)
        // yielded at time t is still pending at t + 4.5 and resumes in the step that reaches t +
        // 5.
        Engine.Step(seconds - 0.5f);
        Assert.Null(SceneManager.loadedScene);
        Engine.Step(0.5f);
        Assert.Equal(sceneName, SceneManager.loadedScene);
    }

    // As the designer sets a field in the inspector.
    static void Set(Component script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    [Fact]
    public void ArrowsWalkAndTurnTheMouse()
    {
        GameObject mouse = new GameObject("mouse");
        Animation animation = mouse.AddComponent<Animation>();
        walkingAvatar avatar = mouse.AddComponent<walkingAvatar>();
        avatar.speed = 2;
        avatar.turnSpeed = 90;
        Engine.Step(0.5f);
        // With no key held, the test expects idle and no movement.
        Assert.True(animation.IsPlaying("idle"));
        Assert.Equal(0, mouse.transform.position.z);

        Input.Hold(KeyCode.UpArrow);
        Engine.Step(0.5f);
        Assert.True(animation.IsPlaying("walk"));
        // Speed 2 for 0.5 s gives z = 1. A precision of 3 rounds both values to three decimals,
        // which absorbs float error.
        Assert.Equal(1, mouse.transform.position.z, 3);

        Input.Release(KeyCode.UpArrow);
        Input.Hold(KeyCode.RightArrow);
        Engine.Step(1);
        Input.Release(KeyCode.RightArrow);
        Input.Hold(KeyCode.DownArrow);
        Engine.Step(0.5f);
        // The expected values come from a 90° yaw (turnSpeed 90 for 1 s) and a backward move of 2
        // × 0.5 = 1 unit. At that yaw, TransformDirection sends (0, 0, -1) to (-1, 0, 0), so x
        // goes to -1 and z stays 1.
        Assert.Equal(-1, mouse.transform.position.x, 3);
        Assert.Equal(1, mouse.transform.position.z, 3);
    }

    [Fact]
    public void ArrowSetsWalkAndReleaseSetsIdle()
    {
        // The Animator is added after WalkingMouse's Awake has run. Its Start runs only at the
        // first Step, when the Animator is already there.
        Animator animator = new GameObject("mouse").AddComponent<WalkingMouse>().gameObject.AddComponent<Animator>();
        Input.Hold(KeyCode.LeftArrow);
        Engine.Step(0.1f);
        // GetBool gives false for a name never set, so this passes as long as walk is true and
        // idle is not.
        Assert.True(animator.GetBool("walk") && !animator.GetBool("idle"));
        Input.Release(KeyCode.LeftArrow);
        Engine.Step(0.1f);
        Assert.True(animator.GetBool("idle") && !animator.GetBool("walk"));
        Input.Hold(KeyCode.UpArrow);
        Engine.Step(0.1f);
        // The up arrow is expected to switch back to walking just as the left arrow does.
        Assert.True(animator.GetBool("walk") && !animator.GetBool("idle"));
    }

    [Fact]
    public void MouseCollectsCheeseAndTheHudCountsIt()
    {
        StringWriter output = new StringWriter();
        // GUI.Box writes to the console, so the captured output shows the HUD's text.
        Console.SetOut(output);
        new GameObject("hud").AddComponent<Cheese_Controller>();
        GameObject cheese = Make("cheese");
        cheese.AddComponent<collect_cheese>();
        cheese.AddComponent<MeshRenderer>();
        cheese.AddComponent<AudioSource>().enabled = false;

        Engine.Touch(Make("mouse", "mouse"), cheese, "OnTriggerEnter");
        // The step runs OnGUI, which must print "1 /3" after one cheese.
        Engine.Step(0.1f);
        Assert.Equal(1, Cheese_Controller.CheeseCount);
        Assert.False(cheese.GetComponent<MeshRenderer>().enabled);
        Assert.False(cheese.GetComponent<BoxCollider>().enabled);
        Assert.True(cheese.GetComponent<AudioSource>().enabled);
        Assert.Contains("1 /3", output.ToString());
    }

    [Fact]
    public void MouseWinsAtTheGoalOnlyWithThreeCheeses()
    {
        mouseWin goal = Make("goal").AddComponent<mouseWin>();
        goal.mwin = Hidden("mwin");
        goal.c_lose = Hidden("c_lose");
        goal.theCatCam = CatCam();
        goal.sceneName = "end";
        GameObject mouse = Make("mouse", "mouse");
        // With only two cheeses, the touch and six seconds, longer than the win's five-second
        // wait, must change nothing.
        Cheese_Controller.CheeseCount = 2;
        Engine.Touch(mouse, goal.gameObject, "OnTriggerEnter");
        Engine.Step(6);
        Assert.False(goal.mwin.activeSelf || goal.c_lose.activeSelf);
        Assert.True(goal.theCatCam.GetComponent<ScreenOverlay>().enabled);
        Assert.Null(SceneManager.loadedScene);

        Cheese_Controller.CheeseCount = 3;
        Engine.Touch(mouse, goal.gameObject, "OnTriggerEnter");
        // The win is expected during the Touch itself, before any step.
        Assert.True(goal.mwin.activeSelf && goal.c_lose.activeSelf);
        Assert.False(goal.theCatCam.GetComponent<ScreenOverlay>().enabled);
        LoadsAfter(5, "end");
    }

    // The cat's eye at the origin looks along +z at theMouse, tagged mouseL.
    static Raycast CatEye(GameObject theMouse)
    {
        Raycast eye = new GameObject("eye").AddComponent<Raycast>();
        eye.theMouse = theMouse;
        eye.theMouse_trapped = Hidden("trapped");
        // The trapped mouse starts as a child of the mouse, so hiding the mouse would also leave
        // it inactive in the hierarchy.
        eye.theMouse_trapped.transform.parent = theMouse.transform;
        eye.catWins = Hidden("catWins");
        eye.mouseLos = Hidden("mouseLos");
        eye.theCatCam = CatCam();
        eye.mouseL = "mouseL";
        eye.sceneName = "end";
        // A reach of 15 takes in the mouse at z = 5 but not at z = 20.
        eye.hitLength = 15;
        return eye;
    }

    [Fact]
    public void CatSeesTheMouseAndWins()
    {
        GameObject theMouse = Make("mouse", "mouseL");
        // The ray meets the box's sphere of radius √3/2 ≈ 0.866 at distance 5 - 0.866 ≈ 4.13,
        // which is within 15.
        theMouse.transform.position = new Vector3(0, 0, 5);
        Raycast eye = CatEye(theMouse);

        Engine.Step(1);
        // activeInHierarchy follows the parent chain, so the trapped object must leave the hidden
        // mouse to be seen.
        Assert.Null(eye.theMouse_trapped.transform.parent);
        Assert.True(eye.theMouse_trapped.activeSelf && eye.catWins.activeSelf && eye.mouseLos.activeSelf);
        Assert.False(theMouse.activeSelf);
        Assert.False(eye.theCatCam.GetComponent<ScreenOverlay>().enabled);
        LoadsAfter(5, "end");
    }

    [Fact]
    public void RayThatMissesChangesNothing()
    {
        GameObject theMouse = Make("mouse", "mouseL");
        // At x = 3 the ray passes 3 units off the centre, and 3² = 9 is more than the 0.75 reach
        // squared, so the ray misses.
        theMouse.transform.position = new Vector3(3, 0, 5);
        Raycast eye = CatEye(theMouse);
        Engine.Step(1);
        // Now the ray does meet the mouse, but only at about 19.13, beyond hitLength, so this
        // misses as well.
        theMouse.transform.position = new Vector3(0, 0, 20);
        Engine.Step(6);
        Assert.True(theMouse.activeSelf);
        Assert.False(eye.theMouse_trapped.activeSelf || eye.catWins.activeSelf);
        Assert.True(eye.theCatCam.GetComponent<ScreenOverlay>().enabled);
        Assert.Null(SceneManager.loadedScene);
    }

    [Fact]
    public void CubeTrapLoadsItsSceneCountTimeAfterItSprings()
    {
        GameObject theMouse = Make("mouse", "mouse");
        CubeTrigger trap = Make("cube").AddComponent<CubeTrigger>();
        trap.theMouse = theMouse;
        trap.theMouse_trapped = Hidden("trapped");
        trap.theMouse_trapped.transform.parent = theMouse.transform;
        trap.catWins = Hidden("catWins");
        trap.CountTime = 3;
        trap.sceneName = "end";
        // Start runs before the contact at time 1. The load is expected CountTime (3) seconds
        // after it: nothing at 3.5, the scene at 4.
        Engine.Step(1);
        Engine.Touch(theMouse, trap.gameObject, "OnTriggerEnter");
        Assert.Null(trap.theMouse_trapped.transform.parent);
        Assert.True(trap.theMouse_trapped.activeSelf && trap.catWins.activeSelf);
        Assert.False(theMouse.activeSelf);
        LoadsAfter(3, "end");
    }

    static GameObject Prop<T>(string name) where T : Component
    {
        GameObject prop = Make(name);
        // AddComponent first adds what the script's [RequireComponent] names. The AudioSource used
        // below is expected among those parts, and the Light is added only if none came that way.
        Set(prop.AddComponent<T>(), "mouse", "mouse");
        (prop.GetComponent<Light>() ?? prop.AddComponent<Light>()).enabled = false;
        prop.GetComponent<Animator>()?.enabled = false;
        prop.GetComponent<AudioSource>().enabled = false;
        return prop;
    }

    // Which of Animator, AudioSource, Light and BoxCollider are on.
    static string On(GameObject prop) => $"{prop.GetComponent<Animator>()?.enabled} {prop.GetComponent<AudioSource>().enabled} {prop.GetComponent<Light>().enabled} {prop.GetComponent<BoxCollider>().enabled}";

    [Fact]
    public void PropsAnswerTheMouse()
    {
        GameObject mouse = Make("mouse", "mouse");
        GameObject lamp = Prop<Actions>("lamp");
        Engine.Touch(mouse, lamp, "OnTriggerEnter");
        // The expected fields are Animator, AudioSource, Light and BoxCollider, all turned off by
        // Prop except the collider.
        Assert.Equal("True True True True", On(lamp));
        Engine.Touch(mouse, lamp, "OnTriggerExit");
        Assert.Equal("False True True True", On(lamp));

        GameObject button = Prop<ActionButton>("button");
        Engine.Touch(mouse, button, "OnTriggerEnter");
        // The button is expected to switch its own collider off on entering and back on after the
        // exit.
        Assert.Equal("True True True False", On(button));
        Engine.Touch(mouse, button, "OnTriggerExit");
        Assert.Equal("False True True True", On(button));

        GameObject radio = Prop<ActionFNS>("radio");
        Engine.Touch(mouse, radio, "OnTriggerEnter");
        // ActionFNS gets no Animator, so On starts with an empty field, hence the leading space.
        Assert.Equal(" True False True", On(radio));
        Engine.Touch(mouse, radio, "OnTriggerExit");
        Assert.Equal(" False False True", On(radio));
    }

    [Fact]
    public void AnotherTagDoesNothing()
    {
        GameObject lamp = Prop<Actions>("lamp");
        Engine.Touch(Make("cat", "cat"), lamp, "OnTriggerEnter");
        // A touch by a "cat" leaves everything as Prop set it.
        Assert.Equal("False False False True", On(lamp));
    }

    [Theory]
    [InlineData(typeof(Breakable_plate), 6)]
    [InlineData(typeof(Breakable_vase), 5)]
    public void PlateAndVaseFallApart(Type breakable, int count)
    {
        GameObject thing = Make("thing");
        // The type comes from InlineData, hence the non-generic AddComponent.
        Component script = thing.AddComponent(breakable);
        Set(script, "mouse", "mouse");
        thing.GetComponent<AudioSource>().enabled = false;
        GameObject[] pieces = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            pieces[i] = new GameObject("piece");
            // The plate has fields Piece_1 to Piece_6, the vase Piece_1 to Piece_5.
            Set(script, "Piece_" + (i + 1), pieces[i]);
        }

        Engine.Touch(Make("mouse", "mouse"), thing, "OnTriggerEnter");
        Assert.True(thing.GetComponent<AudioSource>().enabled);
        Assert.All(pieces, p => Assert.True(p.GetComponent<SphereCollider>() != null && p.GetComponent<Rigidbody>() != null));
    }

    [Fact]
    public void HitPlaysARandomClipUnlessOneIsPlaying()
    {
        RandomAudioPlay pot = Make("pot").AddComponent<RandomAudioPlay>();
        pot.mouse = "mouse";
        // Each clip is 44100 samples at 44100 Hz, so it lasts 1 s.
        pot.myClips = new[] { AudioClip.Create("bang", 44100, 1, 44100, false), AudioClip.Create("clang", 44100, 1, 44100, false) };
        GameObject mouse = Make("mouse", "mouse");
        // This step runs the script's Start before the first hit, which comes at time 0.5.
        Engine.Step(0.5f);
        Engine.Touch(mouse, pot.gameObject, "OnTriggerEnter");
        Assert.True(pot.source.isPlaying);
        Assert.Contains(pot.source.clip, pot.myClips);

        Engine.Step(0.5f);
        // At time 1.0 the first clip, playing until 1.5, is still on. The hit is counted, but the
        // clip is not expected to restart.
        Engine.Touch(mouse, pot.gameObject, "OnTriggerEnter");
        Assert.Equal(2, pot.hit_taken);
        Engine.Step(0.6f);
        // At 1.6 the clip has ended. A restart at 1.0 would have kept it playing until 2.0.
        Assert.False(pot.source.isPlaying);
    }

    [Fact]
    public void TouchWindsUpTheToy()
    {
        GameObject toy = Make("toy");
        MouseToy mouseToy = toy.AddComponent<MouseToy>();
        // No step has run yet, so the agent must already be off when AddComponent returns.
        Assert.False(toy.GetComponent<NavMeshAgent>().enabled);
        mouseToy.mouse = "mouse";
        mouseToy.tailAnim = new GameObject("tail").AddComponent<Animator>();
        mouseToy.tailAnim.enabled = false;
        toy.GetComponent<AudioSource>().enabled = false;

        Engine.Touch(Make("mouse", "mouse"), toy, "OnTriggerEnter");
        Assert.True(toy.GetComponent<NavMeshAgent>().enabled && mouseToy.tailAnim.enabled && toy.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void LaptopHidesTheMouseWhileItStays()
    {
        Laptop_Action laptop = Make("laptop").AddComponent<Laptop_Action>();
        laptop.mouse = "mouse";
        laptop.mamba = "mamba";
        laptop.body = new GameObject("body");
        laptop.razerPlayer = Hidden("razer");
        // The names match the laptop's fields, which Set fills by reflection.
        string[] names = { "lear", "lfoot", "lhand", "ltooth", "nose", "rear", "rfoot", "rhand", "rtooth", "tail" };
        SkinnedMeshRenderer[] parts = new SkinnedMeshRenderer[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            parts[i] = new GameObject(names[i]).AddComponent<SkinnedMeshRenderer>();
            Set(laptop, names[i], parts[i].gameObject);
        }

        Engine.Touch(Make("mouse", "mouse"), laptop.gameObject, "OnTriggerStay");
        Assert.False(laptop.body.activeSelf);
        Assert.All(parts, p => Assert.False(p.enabled));
        Assert.True(laptop.razerPlayer.activeSelf);

        // The exit comes from an object tagged mamba and is expected to undo the hiding.
        Engine.Touch(Make("mamba", "mamba"), laptop.gameObject, "OnTriggerExit");
        Assert.True(laptop.body.activeSelf);
        Assert.All(parts, p => Assert.True(p.enabled));
        Assert.False(laptop.razerPlayer.activeSelf);
    }

    [Fact]
    public void TimerLoadsTheSceneOnlyOnceItsTimeHasPassed()
    {
        ChangeSceneTimer timer = new GameObject("timer").AddComponent<ChangeSceneTimer>();
        timer.CountTime = 3;
        timer.sceneName = "menu";
        Engine.Step(1);
        // Time.time is 4 after the three-second step with nothing loaded, and the scene must be
        // there at 4.5.
        LoadsAfter(3.5f, "menu");
    }

    [Fact]
    public void LightsGoOutOnlyOnceTheirTimeHasPassed()
    {
        LightsClose lights = new GameObject("lights").AddComponent<LightsClose>();
        lights.CountTime = 3;
        lights.LightyLight = new GameObject("light");
        Engine.Step(1);
        Engine.Step(3);
        // At time 4 the light must still be on, and at 4.5 it must be off.
        Assert.True(lights.LightyLight.activeSelf);
        Engine.Step(0.5f);
        Assert.False(lights.LightyLight.activeSelf);
    }

    [Fact]
    public void SpaceLeavesTheTitleScreenAndOtherKeysDoNot()
    {
        new GameObject("title").AddComponent<PressEnter>().sceneName = "game";
        // A pressed key lasts one step, since Step clears pressed at its end.
        Input.Press(KeyCode.Return);
        Engine.Step(0.1f);
        Assert.Null(SceneManager.loadedScene);
        Input.Press(KeyCode.Space);
        Engine.Step(0.1f);
        Assert.Equal("game", SceneManager.loadedScene);
    }

    [Fact]
    public void SoundtrackOutlivesASceneLoadUntilDestroySound()
    {
        GameObject soundtrack = new GameObject("soundtrack") { tag = "soundtrack" };
        soundtrack.AddComponent<DontDestroy>();
        new GameObject("table") { tag = "table" };
        SceneManager.LoadScene("next");
        // LoadScene keeps only objects in Engine.kept, so DontDestroy is expected to have put the
        // soundtrack there.
        Assert.Same(soundtrack, GameObject.FindGameObjectWithTag("soundtrack"));
        Assert.Null(GameObject.FindGameObjectWithTag("table"));

        new GameObject("menu").AddComponent<DestroySound>();
        // No step follows, so the soundtrack must go during AddComponent, and Destroy here removes
        // it at once.
        Assert.Null(GameObject.FindGameObjectWithTag("soundtrack"));
    }

    [Fact]
    public void SplitCameraStopsTheDesktopViewAfterItsFirstFrame()
    {
        new GameObject("cam").AddComponent<SplitCamera>();
        // Engine.Reset set this to true, and adding the script alone must not change it.
        Assert.True(VRSettings.showDeviceView);
        Engine.Step(0.1f);
        Assert.False(VRSettings.showDeviceView);
    }
}
