// Plays the engine's part: builds the scene, runs it 5 s and prints it each second.
using System;
using UnityEngine;
using UnityEngine.UI;

if (args.Length > 0) PlayerPrefs.SetInt("HighScore", int.Parse(args[0]));

var score = Add<BestScoreText>("BestScore");
score.textToEdit = score.gameObject.AddComponent<Text>();

var ground = Add<GroundGeneratorController>("GroundGenerator");
ground.timeToGenerateGroundObjects = 1;
foreach (var f in ground.GetType().GetFields()[1..])
{
    // A prefab, out of the scene, whose pieces take 3 s to reach x = 30.
    var prefab = new GameObject(f.Name);
    prefab.transform.position = new Vector3(0, 0, f.Name.StartsWith("left") ? -5 : 5);
    var piece = prefab.AddComponent<GroundController>();
    piece.randomiseZByPoints = 1;
    piece.moveByPoints = 10;
    piece.speedOfGround = 1;
    f.SetValue(ground, prefab);
}

var enemies = Add<InWatherEnemysGeneratorController>("EnemyGenerator");
enemies.timeToGenerateInWatherObject = 1.5f;
foreach (var f in enemies.GetType().GetFields()[1..])
    f.SetValue(enemies, new GameObject(f.Name));

for (int step = 1; step <= 250; step++)
{
    Engine.Step();
    if (step % 50 > 0) continue;
    Console.WriteLine($"{Time.time:F1} s, best score: {score.textToEdit.text}");
    foreach (var o in Engine.Scene) Console.WriteLine($"  {o.name} x {o.transform.position.x:F1} z {o.transform.position.z:F1}");
}

static T Add<T>(string name) where T : MonoBehaviour, new()
{
    var o = new GameObject(name);
    Engine.Scene.Add(o);
    return o.AddComponent<T>();
}
