/*
 * Drives the level and the title screen through the engine's frame loop. RunLevel empties the
 * scene, lays out the level, steps 600 frames of 1/60 s and passes each frame's time and objects
 * to a check. One test compares the timer's five stages and the square's scale, visibility and
 * colour with expected formulas. Another compares each audio source's playing clip. All tests
 * share one static scene list, so they run one at a time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the stand-in engine's scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Lays out the level as the example does and runs it for 10 s at 60 frames a second; check sees each frame's
    // time, skipped within a frame of a stage's change.
    static void RunLevel(Action<float, LevelTimer, GameObject, GameObject> check)
    {
        // Loading empties the scene list, so objects left by an earlier test get no Start or
        // Update calls.
        SceneManager.LoadScene("Level");
        var (timer, square, speaker) = Example.LayOutLevel();
        for (int frame = 1; frame <= 600; frame++)
        {
            Engine.Frame(1 / 60f);
            var t = frame / 60f;
            // The timer sums float 1/60 steps, so near frame 300 its time may land just below 5;
            // frames within 0.02 s of a change are skipped.
            if (!new[] { 3f, 5f, 7f, 9f }.Any(change => Math.Abs(t - change) < 0.02f))
            {
                check(t, timer, square, speaker);
            }
        }
    }

    [Fact]
    public void TitleButtonsMakeTheirScenesActive()
    {
        var title = new GameObject("Title").AddComponent<TitleSceneManager>();
        title.OnClickButtom1();
        Assert.Equal("SelectScene", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("Title"));
        title.OnClickButtom2();
        Assert.Equal("ManualScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StagesComeInOrderWhileTheSquareFlashesGrowsAndIsHiddenAfterTheBlast()
    {
        var colours = new HashSet<Color>();
        RunLevel((t, timer, square, _) =>
        {
            Assert.Equal(new[] { t < 5, t >= 5, t >= 3 && t < 7, t >= 7 && t < 9, t >= 9 },
                new[] { timer.waitingForBomb(), timer.buildOK(), timer.alertStart(), timer.stabilityCheck(), timer.levelComplete() });
            var sprite = square.GetComponent<SpriteRenderer>();
            colours.Add(sprite.color);
            // The scale grows 0.6 per second until 5 s, then holds: at t = 2 it is 2.2, and from 5
            // on it is 4.0.
            Assert.Equal(1 + 0.6f * Math.Min(t, 5), square.transform.localScale.x, 0.02f);
            Assert.Equal(t < 5, sprite.enabled);
        });
        // Record struct equality counts distinct colour values, so exactly two must appear.
        Assert.Equal(2, colours.Count);
    }

    [Fact]
    public void CuesPlayOnTheirSourcesAtTheirStages()
    {
        RunLevel((t, _, _, speaker) =>
        {
            var playing = speaker.GetComponents<AudioSource>().Select(source => source.isPlaying ? source.clip.name : "-");
            // The first source moves from waiting_for_bomb to bomb; the second is silent before 3
            // s and again from 7 to 9 s.
            Assert.Equal(new[] { t < 5 ? "waiting_for_bomb" : "bomb", t < 3 || (t >= 7 && t < 9) ? "-" : t < 7 ? "alert" : "end" }, playing);
        });
    }
}
