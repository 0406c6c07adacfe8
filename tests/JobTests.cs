/*
 * Runs BestScoreText, GroundController and both generators on the shared static scene through
 * Engine.Step. The tests check the shown high score, a ground piece's z shift and its exit past x
 * = 30, and how many clones each generator spawns per timer tick. Each test begins with InScene,
 * which clears the scene that the assertions count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests sharing the scene never run in parallel.
public class JobTests
{
    /// <summary>
    /// Clearing drops what the previous test left; the new object is at index 0, which Spawned
    /// skips when it gathers clones.
    /// </summary>
    static T InScene<T>() where T : MonoBehaviour, new()
    {
        Engine.Scene.Clear();
        Engine.Scene.Add(new GameObject("test"));
        return Engine.Scene[0].AddComponent<T>();
    }

    static void Steps(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step();
    }

    static string ShownBestScore()
    {
        var best = InScene<BestScoreText>();
        best.textToEdit = best.gameObject.AddComponent<Text>();
        Engine.Step();
        return best.textToEdit.text;
    }

    [Fact]
    public void BestScoreShowsStoredHighScoreOrZero()
    {
        Assert.Equal("0", ShownBestScore());
        PlayerPrefs.SetInt("HighScore", 42);
        Assert.Equal("42", ShownBestScore());
    }

    [Fact]
    public void GroundPieceShiftsZMovesAlongXAndLeavesAt30()
    {
        var ground = InScene<GroundController>();
        ground.randomiseZByPoints = 2;
        ground.moveByPoints = 10;
        ground.speedOfGround = 5;
        // Fifty clones plus the original give 51 objects, which makes both a negative and a
        // positive z shift very likely.
        for (int i = 0; i < 50; i++) Object.Instantiate(ground.gameObject);
        Engine.Step();
        var z = Engine.Scene.Select(o => o.transform.position.z).ToList();
        Assert.True(z.Min() is >= -2 and < 0 && z.Max() is > 0 and <= 2);
        Steps(27); // x = 28, at 1 a step
        Assert.Equal(51, Engine.Scene.Count);
        // Three more steps carry all 51 pieces past x = 30, and the scene is then empty.
        Steps(3);
        Assert.Empty(Engine.Scene);
    }

    // Timer 0.1 s, prefab i at x = i; 303 steps hold 61 ticks, 0 to 6 s.
    static GameObject[] Spawned(MonoBehaviour generator)
    {
        var fields = generator.GetType().GetFields();
        // The first public field is taken as the timer and each later one as a prefab; prefab i
        // sits at x = i, so a clone's x identifies its source field.
        fields[0].SetValue(generator, 0.1f);
        for (int i = 1; i < fields.Length; i++)
        {
            var prefab = new GameObject(fields[i].Name);
            prefab.transform.position = new Vector3(i, 0, 0);
            fields[i].SetValue(generator, prefab);
        }
        Steps(303);
        // Skip(1) leaves out the generator's own object.
        var clones = Engine.Scene.Skip(1).ToArray();
        Assert.All(clones, c => Assert.Equal(fields[(int)c.transform.position.x].Name + "(Clone)", c.name));
        Assert.Equal(fields.Length - 1, clones.Select(c => c.name).Distinct().Count());
        return clones;
    }

    [Fact]
    public void GroundGeneratorSpawnsOneLeftAndOneRightPieceEachTick()
    {
        var pieces = Spawned(InScene<GroundGeneratorController>());
        Assert.Equal(61, pieces.Count(c => c.name.StartsWith("left")));
        Assert.Equal(61, pieces.Count(c => c.name.StartsWith("right")));
    }

    [Fact]
    public void WaterEnemiesGeneratorSpawnsOneEnemyEachTick() =>
        Assert.Equal(61, Spawned(InScene<InWatherEnemysGeneratorController>()).Length);
}
