/*
 * Do fails the test on any reply that starts with "error" and names the command and reply; the
 * other helpers look up objects, components and materials by name. Test parallelization is off,
 * and the engine's objects, input and prefs sit in static fields that every test shares.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets a fresh scene from the example and drives it with a user's commands.</summary>
public abstract class SceneTest
{
    protected readonly Scene scene = Scene.Build();

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            string output = scene.Run(command);
            Assert.False(output.StartsWith("error"), command + ": " + output);
        }
    }

    protected void Start()
    {
        Do("frames 1");
    }

    protected bool Active(string name)
    {
        // This reads activeSelf only, so a child under a hidden parent still reads as active.
        return scene.Find(name).activeSelf;
    }

    protected T Get<T>(string name)
    {
        return scene.Find(name).GetComponent<T>();
    }

    protected Material Mat(string name)
    {
        return scene.Materials[name];
    }

    protected int Phase
    {
        get { return Get<PhasingManager>("PhasingManager").CurrentPhase; }
    }

    protected Vector3 Position(string name)
    {
        return scene.Find(name).transform.position;
    }
}
