using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's time, input and scene are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each starts with an empty scene named "Test";
    /// Time.time, held axes and quitting handlers stay, so timings are only compared against each
    /// test's own start.
    /// </summary>
    public GameTests() => SceneManager.LoadScene("Test");

    static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
    static string ActiveScene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The collider sits on its own object, named and tagged the same, so CompareTag in the script
    /// under test sees that tag.
    /// </summary>
    static Collider2D Collider(string tag)
    {
        var collider = new GameObject(tag).AddComponent<Collider2D>();
        collider.gameObject.tag = tag;
        return collider;
    }

    /// <summary>
    /// Starting hidden lets a test see a reveal turn activeSelf from false to true.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    [Fact]
    public void PlayerRunsAndJumpsAndTheCameraFollows()
    {
        var player = new GameObject("Character") { tag = "Player" };
        var body = player.AddComponent<Rigidbody2D>();
        var movement = player.AddComponent<PlayerMovement>();
        movement.animator = player.AddComponent<Animator>();
        movement.controller = player.AddComponent<CharacterController2D>();
        movement.controller.jumpSpeed = 8;
        var camera = new GameObject("Camera");
        camera.AddComponent<CameraBH>();

        Input.SetAxis("Horizontal", 1);
        Frames(2);
        // Move sets velocity.x to move / 0.02, so 30 means 0.6 per step; Speed stays 30 when
        // moving left, so it holds the size, not the sign.
        Assert.Equal(30, body.velocity.x, 3);
        Assert.Equal(30, movement.animator.GetFloat("Speed"));
        Input.SetAxis("Horizontal", -1);
        Frames(2);
        Assert.Equal(-30, body.velocity.x, 3);
        Assert.Equal(30, movement.animator.GetFloat("Speed"));
        Input.SetAxis("Horizontal", 0);
        Frames(2);
        Assert.Equal(0, body.velocity.x);

        // The press lasts one frame, as Engine.Frame clears pressed keys at its end; velocity.y is
        // 0, inside the ±0.01 window, so it becomes 8 and, with no gravity here, stays 8, lifting
        // the body 0.16 per frame.
        Input.Press("Jump");
        Frames(2);
        Assert.Equal(8, body.velocity.y);
        Assert.True(player.transform.position.y > 0);
        // A press while rising does nothing, whatever the jump speed now is.
        movement.controller.jumpSpeed = 20;
        // velocity.y is 8, outside the window, so Move keeps it.
        Input.Press("Jump");
        Frames(2);
        Assert.Equal(8, body.velocity.y);

        // The camera must sit 0.05 left of the player, at its height and at z -1.
        Assert.Equal(player.transform.position.x - 0.05f, camera.transform.position.x, 4);
        Assert.Equal(player.transform.position.y, camera.transform.position.y);
        Assert.Equal(-1, camera.transform.position.z);
    }

    [Fact]
    public void EnemyTurnsAtRestAndCapsItsSpeed()
    {
        var enemy = new GameObject("Enemy");
        var body = enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<Enemyscrip>().maxSpeed = 2;
        // From rest the enemy starts left at speed 1; a speed of 5 is capped to maxSpeed 2 with y
        // kept; 0.005 counts as rest, so it turns to +1.
        Frames(1);
        Assert.Equal(-1, body.velocity.x);
        body.velocity = new Vector2(-5, 3);
        Frames(1);
        Assert.Equal(-2, body.velocity.x);
        Assert.Equal(3, body.velocity.y);
        body.velocity = new Vector2(0.005f, 0);
        Frames(1);
        Assert.Equal(1, body.velocity.x);
    }

    [Fact]
    public void PickupGoesOnlyForThePlayer()
    {
        var pickup = new GameObject("PowUp");
        pickup.AddComponent<PowUp>();
        pickup.SendMessage("OnTriggerEnter2D", Collider("Enemy"));
        Assert.True(pickup.activeSelf);
        pickup.SendMessage("OnTriggerEnter2D", Collider("Player"));
        Assert.False(pickup.activeSelf);
    }

    [Fact]
    public void LevelTriggersLoadTheirSceneOnlyForThePlayer()
    {
        Trigger<Gameover>("Gameover");
        Trigger<NextLevel>("Lvl 2");
        Trigger<story2>("Story2");
        Trigger<story3>("Story3");
        Trigger<finalcreen>("Final Screen");
    }

    static void Trigger<T>(string scene) where T : MonoBehaviour, new()
    {
        // Reloading clears the last trigger and its colliders, so each check starts from "Test".
        SceneManager.LoadScene("Test");
        var trigger = new GameObject("Trigger");
        trigger.AddComponent<T>();
        trigger.SendMessage("OnTriggerEnter2D", Collider("Enemy"));
        Assert.Equal("Test", ActiveScene);
        trigger.SendMessage("OnTriggerEnter2D", Collider("Player"));
        Assert.Equal(scene, ActiveScene);
    }

    [Fact]
    public void StoryKeysLoadTheNextScene()
    {
        Key<LoadLvl1>(KeyCode.Space, "Lvl 1");
        Key<LoadLvl1>(KeyCode.N, "Lvl 1");
        Key<loadlvl2>(KeyCode.Space, "Lvl 2");
        Key<loadlvl2>(KeyCode.N, "Lvl 2");
        Key<Next3>(KeyCode.Space, "Lvl 3");
        Key<Next3>(KeyCode.N, "Lvl 3");
        Key<Next>(KeyCode.N, "Story2");
        // Next ignores Space, so the scene stays "Test".
        Key<Next>(KeyCode.Space, "Test");
        Key<Next2>(KeyCode.N, "Story3");
    }

    static void Key<T>(KeyCode key, string scene) where T : MonoBehaviour, new()
    {
        SceneManager.LoadScene("Test");
        new GameObject("Screen").AddComponent<T>();
        // Two frames with no key let Start run first, so a load must come from the key press, not
        // from starting.
        Frames(2);
        Assert.Equal("Test", ActiveScene);
        Input.Press(key);
        Frames(1);
        Assert.Equal(scene, ActiveScene);
    }

    [Fact]
    public void MenuButtonsLoadScenesAndQuit()
    {
        var loader = new GameObject("Menu").AddComponent<Loader>();
        loader.LoadScene(new SceneAsset { name = "Lvl 1" });
        Assert.Equal("Lvl 1", ActiveScene);
        bool quit = false;
        Application.quitting += () => quit = true;
        loader.Quit();
        Assert.True(quit);

        var button = new GameObject("Button").AddComponent<SimpleLoadScene>();
        button.sceneAsset = new SceneAsset { name = "Story2" };
        // Validating with an asset and then with null must keep the first name, as LoadScene still
        // reaches "Story2".
        button.gameObject.SendMessage("OnValidate");
        button.sceneAsset = null;
        button.gameObject.SendMessage("OnValidate");
        button.LoadScene();
        Assert.Equal("Story2", ActiveScene);

        var play = new GameObject("Play").AddComponent<SceneLoader2>();
        // A load by index leaves the name null, so the build index is checked.
        play.LoadScene(3);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        play.LoadScene(2);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void TypeWriterTextTypesOneLetterEach0105Seconds()
    {
        var screen = new GameObject("Story");
        var text = screen.AddComponent<Text>();
        text.text = "Hey";
        screen.AddComponent<UITextTypeWriter>();
        // AddComponent runs Awake at once, so the first letter shows before any frame.
        Assert.Equal("H", text.text);
        // Time is added before coroutines resume: after 5 frames (0.10 s) the 0.105 s wait is not
        // over, after 6 (0.12 s) it is.
        Frames(5);
        Assert.Equal("H", text.text);
        Frames(1);
        Assert.Equal("He", text.text);
        Frames(50);
        Assert.Equal("Hey", text.text);
    }

    [Fact]
    public void TypeWriterSoundPlaysAfterEachWaitTimesToPlayTimes()
    {
        var speaker = new GameObject("Speaker");
        var audio = speaker.AddComponent<AudioSource>();
        audio.clip = new AudioClip { length = 0.107f };
        speaker.AddComponent<TypeWriter>();
        // No play at 0.20 s but one at 0.22 s; 1200 more frames (24 s) would allow over 100 plays
        // at that pace, so the count must stop at 100.
        Frames(10);
        Assert.Equal(0, audio.plays);
        Frames(1);
        Assert.Equal(1, audio.plays);
        Frames(1200);
        Assert.Equal(100, audio.plays);
    }

    [Fact]
    public void TimedRevealsShowTheirObjects()
    {
        var screen = new GameObject("Story");
        var skip = screen.AddComponent<SkipText>();
        var credits = screen.AddComponent<showcredits>();
        skip.TextObj = Hidden("Press N");
        skip.TextNex = Hidden("Next");
        credits.cred = Hidden("Credits");
        // 250 frames make about 5.0 s and 260 make 5.2 s, so the 5 s reveals fall between; 1010
        // frames pass 20 s for Next.
        Frames(250);
        Assert.False(skip.TextObj.activeSelf || credits.cred.activeSelf);
        Frames(10);
        Assert.True(skip.TextObj.activeSelf && credits.cred.activeSelf);
        Assert.False(skip.TextNex.activeSelf);
        Frames(750);
        Assert.True(skip.TextNex.activeSelf);
    }
}
