using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scenes of the start as a player would, through its own commands.
public static class Play
{
    // Opens a scene fresh, after the old scene's last frame: no saved scores, sound on, time
    // running, no miss in the stack game.
    public static void Load(string scene)
    {
        Scenes.Register();
        Application.LoadLevel(scene);
        Application.RunFrame();
        PlayerPrefs.DeleteAll();
        SlienceAudio.isAudio = true;
        Time.timeScale = 1;
        CloneCollision.isPeng = false;
        Application.quit = false;
        Application.RunFrame();
    }

    public static void Do(string command)
    {
        Program.Command(command);
    }

    // Runs frames until the condition holds, for at most the given seconds.
    public static void Until(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds * 30 && !condition(); i++)
        {
            Application.RunFrame();
        }
        Assert.True(condition());
    }

    // A hat from the pool that falls from x, y, as the games' droppers make them.
    public static GameObject Drop(string prefab, float x, float y)
    {
        GameObject hat = Pool.Instance.MakeCoin(prefab);
        hat.transform.position = new Vector3(x, y, 0);
        hat.AddComponent<Rigidbody>();
        return hat;
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    // What the engine writes to the log while the command runs.
    public static string Log(string command)
    {
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        Do(command);
        Console.SetError(error);
        return log.ToString();
    }
}
