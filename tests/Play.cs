using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

// Plays the game through the start, as a player types, in a folder of its own
public class Play
{
    protected string screen;
    // Every screen shown since the start
    protected string seen="";

    /// <summary>
    /// The current folder and the engine lists belong to the whole process, so tests run one at a
    /// time.
    /// </summary>
    public Play()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Console.SetError(TextWriter.Null);
        UnityEngine.Random.InitState(1);
        screen=Program.Start();
    }

    protected string Type(params string[] commands)
    {
        foreach(string command in commands)
        {
            screen=Program.Command(command);
            seen+=screen;
        }
        return screen;
    }

    protected bool Shows(string line) => screen.Split('\n').Any(l => l.TrimEnd()==line);

    // The place shown for the newest object of that name, or null when none is on the screen
    protected Vector2? Place(string name,float? y=null)
    {
        // The name must be followed by " (", so "Player" never matches a "Player2" line; a given y
        // must match to two decimals.
        string line=screen.Split('\n').LastOrDefault(l => l.StartsWith(name+" (") && (y==null || l.EndsWith(", "+y.Value.ToString("0.00",CultureInfo.InvariantCulture)+")")));
        if(line==null)
        {
            return null;
        }
        string[] xy=line.Substring(name.Length+2).TrimEnd(')','\r').Split(", ");
        return new Vector2(float.Parse(xy[0],CultureInfo.InvariantCulture),float.Parse(xy[1],CultureInfo.InvariantCulture));
    }

    protected static GameObject Find(string name) => Engine.objects.Find(o => o.name==name);

    protected void Wait(float seconds)
    {
        Type("wait "+seconds.ToString(CultureInfo.InvariantCulture));
    }

    // Shoots from the bottom shooter at x 0 so that the ball meets the named object there
    protected void ShootAt(string name)
    {
        Vector2 target=Place(name).Value;
        // The waits assume the target flies right at 5 a second and the ball rises from -4.74 at
        // 10: a target at (-10, 0.26) reaches x 0 in 2 s, the ball needs 0.5 s, so the shot comes
        // at 1.5 s.
        Wait(-target.x/5-(target.y+4.74f)/10);
        Type("shoot");
        Wait(Math.Max(0.02f,(target.y+4.74f)/10-0.14f));
    }

    // How far the newest object of that name flies right in a second
    protected float Speed(string name)
    {
        Vector2 before=Place(name).Value;
        Wait(1);
        // Matching the row keeps a newer object of that name on another row from being taken.
        return Place(name,before.y).Value.x-before.x;
    }

    // Moves both shooters until the given one stands at x
    protected void MoveTo(string shooter,float x)
    {
        float dx=x-Place(shooter).Value.x;
        Type(dx<0 ? "left" : "right");
        Wait(Math.Abs(dx)/5-0.02f);
        Type("stop");
    }
}
