// The example: builds a scene for one script, wires its public fields, runs its frames in simulated
// time, sends the messages named on the command line and prints the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public static class Program
{
    /// <summary>Long enough for the longest timeline: a door's collider back 20 s after its clip.</summary>
    public const float DefaultSeconds = 25;

    static readonly Type[] parts =
        { typeof(Animation), typeof(AudioSource), typeof(Collider), typeof(Camera), typeof(Light), typeof(NoiseAndScratches) };

    public static Type[] Scripts =>
        typeof(FadeInOut).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(MonoBehaviour))).OrderBy(type => type.Name).ToArray();

    /// <summary>dotnet run --project example -- Script [seconds] [Method[@time]]...</summary>
    public static int Main(string[] args)
    {
        var script = Scripts.FirstOrDefault(type => args.Length > 0 && type.Name == args[0]);
        var rest = args.Skip(1).ToList();
        var seconds = DefaultSeconds;
        if (rest.Count > 0 && float.TryParse(rest[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var given))
        {
            seconds = given;
            rest.RemoveAt(0);
        }
        var messages = rest.Select(arg => arg.Split('@')).Select(part =>
            (method: part[0], time: part.Length > 1 ? float.Parse(part[1], CultureInfo.InvariantCulture) : 0f)).ToList();
        if (script == null || messages.Any(message => script.GetMethod(message.method, Type.EmptyTypes) == null))
        {
            Console.WriteLine("usage: dotnet run --project example -- <Script> [seconds] [Method[@time]]...");
            Console.WriteLine("scripts: " + string.Join(" ", Scripts.Select(type => type.Name)));
            return 2;
        }
        Run(Build(script), seconds, messages);
        foreach (var entry in Engine.Log)
            Console.WriteLine(entry);
        return 0;
    }

    /// <summary>
    /// A new scene: a FadeInOut object, the script on an object of its own, and for each public
    /// field a new object named after it (or a 1 s clip), each object placed 1 further along x.
    /// </summary>
    public static MonoBehaviour Build(Type script)
    {
        Engine.Reset();
        placed = 0;
        FadeInOut.fadeDir = 0;
        FadeInOut.fadeSpeed = 0;
        MakeObject("FadeInOut").AddComponent(typeof(FadeInOut));
        var behaviour = (MonoBehaviour)MakeObject(script.Name).AddComponent(script);
        foreach (var field in script.GetFields())
        {
            if (field.FieldType == typeof(AnimationClip))
                field.SetValue(behaviour, new AnimationClip { name = field.Name, length = 1 });
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(behaviour, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GameObject))
                field.SetValue(behaviour, MakeObject(field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(behaviour, MakeObject(field.Name).GetComponent(field.FieldType));
        }
        Engine.Log.Clear();
        return behaviour;
    }

    /// <summary>Runs the frames up to the time given, sending each message to the script's object at its time.</summary>
    public static void Run(MonoBehaviour behaviour, float seconds, IEnumerable<(string method, float time)> messages)
    {
        var due = messages.OrderBy(message => message.time).ToList();
        Engine.Run(seconds, () =>
        {
            for (; due.Count > 0 && due[0].time <= Time.time; due.RemoveAt(0))
                behaviour.gameObject.SendMessage(due[0].method);
        });
    }

    static int placed;

    static GameObject MakeObject(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(placed++, 0, 0);
        foreach (var part in parts)
            gameObject.AddComponent(part);
        // The light and the image effect are off until a script turns them on.
        gameObject.GetComponent<Light>().enabled = false;
        gameObject.GetComponent<NoiseAndScratches>().enabled = false;
        return gameObject;
    }
}
