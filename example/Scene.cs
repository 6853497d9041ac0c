// The start: plays Unity's part for the scripts in src/.
using System;
using static System.Reflection.BindingFlags;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene.cs
/// </summary>
public class Scene
{
    /// <summary>
    /// Every public field of Scene is copied by name into the panel's private field of the same
    /// name, so renaming one here quietly drops that wiring.
    /// </summary>
    public TesterFromJS panel = new();
    public TextMeshProUGUI tmp = new(), rtmp = new(), wtmp1 = new(), wtmp2 = new();
    public RectTransform rbtn = new(), wbtn1 = new(), wbtn2 = new(), continueButton = new();
    public Collider2D player = new(), other = new();

    public Scene()
    {
        // gem is static, so it is reset here, and every new Scene, one per test, counts from zero.
        GemTrigger.gem = 0;
        player.gameObject.tag = "Player";
        // The null-conditional call in Set skips any name the panel does not declare as a
        // non-public instance field.
        foreach (var field in GetType().GetFields())
            Set(panel, field.Name, field.GetValue(this));
        // Start is invoked only after every reference has been copied in.
        Send(panel, "Start");
    }

    static void Set(object target, string name, object value) => target.GetType().GetField(name, NonPublic | Instance)?.SetValue(target, value);

    /// <summary>
    /// GetMethod searches only non-public instance methods, so the target must declare the message
    /// privately or protected.
    /// </summary>
    static void Send(object target, string message, params object[] args) => target.GetType().GetMethod(message, NonPublic | Instance).Invoke(target, args);

    public void CollectGem(Collider2D collider)
    {
        // A fresh trigger for each call, so the previous one deactivating itself never blocks the
        // next collection.
        var gem = new GemTrigger();
        Set(gem, "tester", panel);
        Send(gem, "OnTriggerEnter2D", collider);
    }

    public void EnterHouse(Collider2D collider) => Send(new ToHouseScript(), "OnTriggerEnter2D", collider);

    static void Main()
    {
        var scene = new Scene();
        for (int i = 0; i < 5; i++)
        {
            // Five collections by the player, so gem reads 1 to 5, each line with the fact then
            // shown.
            scene.CollectGem(scene.player);
            Console.WriteLine($"Gem {GemTrigger.gem}: {scene.tmp.text}");
        }
        scene.panel.startTest();
        Console.WriteLine($"Question: {scene.tmp.text}");
        // Pairs each answer text with its button to print the height the shuffle gave it.
        foreach (var (text, button) in new[] { (scene.rtmp, scene.rbtn), (scene.wtmp1, scene.wbtn1), (scene.wtmp2, scene.wbtn2) })
            Console.WriteLine($"  {text.text} at y {button.gameObject.transform.localPosition.y}");
        scene.panel.result();
        // The tests expect 1 here, restored by result after the quiz paused at 0.
        Console.WriteLine($"Time scale {Time.timeScale}");
        scene.EnterHouse(scene.player);
        Console.WriteLine($"Loading scene {SceneManager.loadingScene}");
    }
}
