using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example afresh (an empty scene and empty PlayerPrefs, the menu loaded) and
/// drives it with the commands that a user types.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        Program.Start("");
    }

    protected string Printed => output.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Command(command);
    }

    protected static GameObject Find(string name) => GameObject.Find(name) ?? Scenes.Named(name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static bool Active(string name) => Find(name).activeInHierarchy;

    /// <summary>From the menu through the bus selection into the drive, with that much saved cash.</summary>
    protected static void ToDrive(int cash = 0)
    {
        PlayerPrefs.SetInt("Cash", cash);
        Do("click Startt", "click Play");
    }

    protected static int Stop => BusCollision.busCollisionAgent.assignPosition;

    /// <summary>Halts the bus in the current stop.</summary>
    protected static void Arrive() => Do("speed 0", "stay Slot" + Stop + " Bus");
}
