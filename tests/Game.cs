using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Time and Input are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start as a player does: commands on standard input, the event lines read back.
/// </summary>
public static class Game
{
    public const string ToMomMode = "click Play\nclick MomMode\nclick LoadButton\n";
    public const string ToSonMode = "click Play\nclick SonMode\nclick LoadButton\n";

    public static string Play(string commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        Console.SetIn(new StringReader(commands));
        Program.Main();
        return output.ToString();
    }

    // The event lines as (game time, what happened).
    public static List<(double time, string line)> Events(string output) =>
        output.Split('\n').Where(l => !l.StartsWith("        ")).Select(l => l.Trim().Split("  ", 2)).Where(p => p.Length == 2)
            .Select(p => (double.Parse(p[0], CultureInfo.InvariantCulture), p[1])).ToList();

    // Where each `look` saw the object.
    public static List<string> Seen(string output, string name) =>
        output.Split('\n').Where(l => l.StartsWith("        " + name + " at ")).Select(l => l.Substring(8, l.IndexOf(')') - 7)).ToList();

    // The game time of the first event line that reads so, or -1.
    public static double When(string output, string line, double after = 0) =>
        Events(output).Where(e => e.line == line && e.time >= after).Select(e => e.time).DefaultIfEmpty(-1).First();

    public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    public static Vector3 At(string name) => Find(name).transform.position;
}
