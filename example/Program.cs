/*
 * Runs the game as a text console: Start resets the engine, registers both scene builders with
 * SceneManager, asks for MainMenu and runs one frame, and Main then handles one typed line at a
 * time until input ends or Application.Quit sets hasQuit. Command turns a word into input (a held
 * Fire1 button, an Escape key-down or a control from Scenes.controls) and then advances fixed
 * frames through Run. After each command, Show lists the active objects in Engine.objects order:
 * their non-empty texts, buttons as [name], and the positions of moving bodies and shooting areas,
 * followed by the sounds played since the last Show.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: does Unity's part, one typed command a line, and shows the screen after each
public static class Program
{
    public static void Main()
    {
        Console.Write(Start());
        string line;
        while(!Application.hasQuit && (line=Console.ReadLine())!=null)
        {
            Console.Write(Command(line));
        }
    }

    public static string Start()
    {
        Engine.Reset();
        SceneManager.scenes["MainMenu"]=Scenes.MainMenu;
        SceneManager.scenes["SampleScene"]=Scenes.SampleScene;
        SceneManager.LoadScene("MainMenu");
        Run(1);
        return Show();
    }

    public static string Command(string line)
    {
        string[] words=line.Split(' ',StringSplitOptions.RemoveEmptyEntries);
        string word=words.Length>0 ? words[0] : "";
        if(word=="wait" && words.Length>1)
        {
            // A wait in seconds becomes a count of Engine.step frames, so "wait 1" gives 1/0.02 =
            // 50 frames. The invariant culture makes "." the decimal point in any locale.
            Run((int)Math.Round(float.Parse(words[1],CultureInfo.InvariantCulture)/Engine.step));
        }
        else if(word=="fire")
        {
            Input.buttons.Add("Fire1");
            Run(10);
            Input.buttons.Remove("Fire1");
        }
        else if(word=="esc")
        {
            Input.keysDown.Add(KeyCode.Escape);
            // Engine.Frame clears keysDown at its end, so the Escape press is seen for exactly one
            // frame.
            Run(1);
        }
        else if(Scenes.controls.TryGetValue(word,out var control) && control.button.activeInHierarchy)
        {
            // A tap: press, about 0.2 s, release
            control.press();
            Run(control.release==null ? 1 : 10);
            control.release?.Invoke();
        }
        return Show();
    }

    // A scene asked for is loaded and shown after its first frame
    static void Run(int frames)
    {
        for(int i=0;(i<frames || SceneManager.next!=null) && !Application.hasQuit;i++)
        {
            Engine.Frame();
        }
    }

    static string Show()
    {
        StringBuilder screen=new StringBuilder();
        foreach(GameObject o in Engine.objects)
        {
            Text text=o.GetComponent<Text>();
            Vector3 place=o.transform.position;
            if(!o.activeInHierarchy)
            {
                continue;
            }
            if(text!=null && text.text!="")
            {
                screen.AppendLine(text.text);
            }
            if(o.GetComponent<Button>()!=null)
            {
                screen.AppendLine("["+o.name+"]");
            }
            if(o.GetComponent<Rigidbody2D>()!=null || o.name.StartsWith("TrueShootingArea"))
            {
                screen.AppendLine(string.Format(CultureInfo.InvariantCulture,"{0} ({1:0.00}, {2:0.00})",o.name,place.x,place.y));
            }
        }
        if(AudioSource.played.Count>0)
        {
            screen.AppendLine("Sounds: "+string.Join(", ",AudioSource.played));
            // Clearing here means each sound is reported by only one Show.
            AudioSource.played.Clear();
        }
        return screen.AppendLine().ToString();
    }
}
