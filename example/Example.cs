// The start: plays the Unity engine's part. It lays out the level, runs it at 60 frames a second until it is
// complete, printing each change, then presses the title screen's two buttons.
using UnityEngine;
using UnityEngine.SceneManagement;

var (timer, square, speaker) = Example.LayOutLevel();
var stages = new (string name, Func<bool> now)[] { ("waitingForBomb", timer.waitingForBomb), ("buildOK", timer.buildOK),
    ("alertStart", timer.alertStart), ("stabilityCheck", timer.stabilityCheck), ("levelComplete", timer.levelComplete) };
var sprite = square.GetComponent<SpriteRenderer>();
var last = "";
for (int frame = 1; !timer.levelComplete(); frame++)
{
    Engine.Frame(1 / 60f);
    var now = "stage " + string.Join("+", stages.Where(s => s.now()).Select(s => s.name))
        + " | audio " + string.Join(", ", speaker.GetComponents<AudioSource>().Select(a => (a.clip?.name ?? "none") + (a.isPlaying ? " playing" : " stopped")))
        + $" | square {(sprite.color == Color.red ? "red" : "white")} scale {square.transform.localScale.x:0.0} {(sprite.enabled ? "shown" : "hidden")}";
    if (now != last)
    {
        Console.WriteLine($"{frame / 60f,5:0.00}s {last = now}");
    }
}

var title = new GameObject("Title").AddComponent<TitleSceneManager>();
title.OnClickButtom1();
Console.WriteLine("Button 1 made active: " + SceneManager.GetActiveScene().name);
title.OnClickButtom2();
Console.WriteLine("Button 2 made active: " + SceneManager.GetActiveScene().name);

public static class Example
{
    // The level as the scripts expect it: the TimerHolder with its LevelTimer, the bomb square, the speaker.
    public static (LevelTimer, GameObject, GameObject) LayOutLevel()
    {
        var timer = new GameObject("TimerHolder").AddComponent<LevelTimer>();
        var square = new GameObject("Square");
        square.AddComponent<SpriteRenderer>();
        square.AddComponent<SquareManager>();
        var speaker = new GameObject("Speaker");
        speaker.AddComponent<AudioSource>();
        speaker.AddComponent<Sound>();
        return (timer, square, speaker);
    }
}
