/*
 * Runs the example program end to end and checks its output. Each test feeds lines to Console
 * input and invokes the assembly's entry point. It then checks the state line printed for each
 * input line and the components left in Engine.scene. Run clears the scene first, so each call
 * builds a fresh level.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    static string[] Run(params string[] lines)
    {
        Engine.scene.Clear();
        var output = new StringWriter();
        // The trailing newline makes Run("") read one empty line and print one line; without it,
        // ReadLine would return null at once and no frame would run.
        Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
        Console.SetOut(output);
        typeof(TigerLogic).Assembly.EntryPoint.Invoke(null, new object[] { null });
        // RemoveEmptyEntries drops the empty piece after the final newline, so the array has one
        // entry per input line.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Results follow scene order, so index 0 is the first object holding a T.
    /// </summary>
    static List<T> All<T>() => Engine.scene.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

    [Fact]
    public void LevelLaysOutJugsAndMovingRings()
    {
        Assert.Single(Run(""));
        // Nine jugs, 25 apart, at x = -5, 20, … 195.
        Assert.Equal(Enumerable.Range(0, 9).Select(i => -5f + 25 * i), All<JugController>().Select(j => j.transform.position.x));
        var rings = All<RingController>();
        Assert.Equal(30, rings.Count);
        for (var i = 0; i < 30; i++)
        {
            // The ring was placed at 15 + 25i and then moved one Update toward -x. For example,
            // ring 1 is expected at 40 - Speed * 0.02.
            Assert.Equal(15 + 25 * i - rings[i].Speed * Time.deltaTime, rings[i].transform.position.x, 3);
            Assert.Equal(1, rings[i].transform.position.y);
        }
    }

    [Fact]
    public void TigerRunsAndJumpsOnlyInTrigger()
    {
        Run("1", "W");
        Assert.Equal(Time.deltaTime, All<TigerLogic>()[0].transform.position.x, 3);
        Assert.Equal(0, All<Rigidbody>()[0].velocity.y);
        Run("stay", "W");
        Assert.Equal(1, All<Rigidbody>()[0].velocity.y);
    }

    [Fact]
    public void HitsTakeLivesAndKnockBack()
    {
        // Index 2 is the line printed after the "ring" input, after one jug hit and one ring hit.
        Assert.Contains("tiger (-66, 0, 0) life 2", Run("", "jug", "ring", "jug")[2]);
        var tiger = All<TigerLogic>()[0];
        var jug = All<JugController>()[0].gameObject;
        jug.SendMessage("OnCollisionEnter", new Collision { collider = new GameObject().AddComponent<Collider>() });
        Assert.Equal(1, tiger.life);
        jug.SendMessage("OnCollisionEnter", new Collision { collider = tiger.GetComponent<Collider>() });
        Assert.Empty(All<TigerLogic>());
    }

    [Fact]
    public void CharlieMovesAndSetsAnimator()
    {
        var lines = Run("W", "1", "stay", "W", "exit", "W");
        var charlie = All<CharlieMoved>()[0];
        Assert.Equal(Time.deltaTime, charlie.transform.position.z, 3);
        // lines[1] is the state printed after the "1" input.
        Assert.Contains("v (0, 0, 0) [SpeedX, 0] [SpeedY, 1] [Grounded, False] [jump, False]", lines[1]);
        Assert.Contains("v (0, 1, 0) [SpeedX, 0] [SpeedY, 0] [Grounded, True] [jump, True]", lines[3]);
        Assert.Equal(charlie.JumpForce, charlie.rb.velocity.y);
        Assert.Contains("[Grounded, False] [jump, False]", lines[5]);
    }
}
