// The start: does the host's part that Unity's engine and scenes do. It builds each scene's
// objects in code with the real scripts, feeds keys, runs frames on the stand-in
// (stubs/UnityEngine.cs) and prints what the scripts do.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
void PrintScene()
{
    var scene = SceneManager.GetActiveScene();
    Console.WriteLine($"scene loaded: {scene.name ?? "build index " + scene.buildIndex}");
}

// Menu: the Play button.
new GameObject("Play").AddComponent<SceneLoader2>().LoadScene(1);
PrintScene();

// Story screen: typed story, typing sound, hints revealed after 5 s and 20 s, N to go on.
var story = new GameObject("Story");
var text = story.AddComponent<Text>();
text.text = "The hero sets out.";
story.AddComponent<UITextTypeWriter>();
var sound = story.AddComponent<AudioSource>();
sound.clip = new AudioClip { length = 0.1f };
story.AddComponent<TypeWriter>();
var skip = story.AddComponent<SkipText>();
skip.TextObj = new GameObject("Press N");
skip.TextNex = new GameObject("Next");
skip.TextObj.SetActive(false);
skip.TextNex.SetActive(false);
story.AddComponent<LoadLvl1>();
foreach (int frames in new[] { 50, 210, 750 })
{
    Frames(frames);
    Console.WriteLine($"t={Time.time:0.00}s text=\"{text.text}\" sounds={sound.plays} " +
        $"{skip.TextObj.name}={skip.TextObj.activeSelf} {skip.TextNex.name}={skip.TextNex.activeSelf}");
}
Input.Press(KeyCode.N);
Frames(1);
PrintScene();

// Lvl 1: the player runs right past an enemy and a pickup to the story2 trigger at the end.
var player = new GameObject("Character") { tag = "Player" };
var body = player.AddComponent<Rigidbody2D>();
var movement = player.AddComponent<PlayerMovement>();
movement.animator = player.AddComponent<Animator>();
movement.controller = player.AddComponent<CharacterController2D>();
movement.controller.jumpSpeed = 2;
var hitbox = player.AddComponent<Collider2D>();
var camera = new GameObject("Camera");
camera.AddComponent<CameraBH>();
var enemy = new GameObject("Enemy");
var enemyBody = enemy.AddComponent<Rigidbody2D>();
enemy.AddComponent<Enemyscrip>();
var pickup = new GameObject("PowUp");
pickup.AddComponent<PowUp>();
var end = new GameObject("Level end");
end.AddComponent<story2>();
// The engine's physics calls OnTriggerEnter2D in Unity; here the player's x stands for contact.
float pickupX = 8, endX = 16;

Input.SetAxis("Horizontal", 1);
for (int frame = 1; SceneManager.GetActiveScene().name == "Lvl 1"; frame++)
{
    if (frame == 10)
        Input.Press("Jump");
    Engine.Frame();
    if (frame % 5 == 0)
        Console.WriteLine($"t={Time.time:0.00}s player=({player.transform.position.x:0.00}, " +
            $"{player.transform.position.y:0.00}) speed={movement.animator.GetFloat("Speed")} " +
            $"camera=({camera.transform.position.x:0.00}, {camera.transform.position.y:0.00}) " +
            $"enemy velocity={enemyBody.velocity.x}");
    if (pickup.activeSelf && player.transform.position.x >= pickupX)
    {
        pickup.SendMessage("OnTriggerEnter2D", hitbox);
        Console.WriteLine($"player reached the pickup: PowUp active={pickup.activeSelf}");
    }
    if (player.transform.position.x >= endX)
        end.SendMessage("OnTriggerEnter2D", hitbox);
}
PrintScene();
