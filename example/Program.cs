// The host, in place of Unity: loads a scene, runs the player loop in frames of 0.1 s of simulated time, prints the
// screen whenever it changes and turns typed commands into button clicks.
// dotnet run --project example -- [Splash|TableRoom] [name=... playerAmount=N profileImage=N seed=N seconds=N]
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Only these words reach a button: wait and quit are handled before the lookup, and any other
    /// word prints this list instead of clicking.
    /// </summary>
    static readonly string[] commands = { "see", "blind", "chal", "rise", "pack", "show", "allow", "deny", "wait", "quit" };

    public static void Main(string[] args)
    {
        // Defaults are the TableRoom scene and 900 s, which the loop below runs as 9000 frames of
        // 0.1 s.
        string scene = "TableRoom";
        int seconds = 900;
        foreach (string arg in args)
        {
            // Split at the first = only, so a value may itself hold =. A bare word names the
            // scene, seed seeds Random at once, and name is stored as a string. Any other key is
            // stored as an int, so a non-number there makes int.Parse throw.
            string[] pair = arg.Split('=', 2);
            if (pair.Length == 1)
                scene = arg;
            else if (pair[0] == "seed")
                UnityEngine.Random.InitState(int.Parse(pair[1]));
            else if (pair[0] == "seconds")
                seconds = int.Parse(pair[1]);
            else if (pair[0] == "name")
                PlayerPrefs.SetString("name", pair[1]);
            else
                PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }
        // Load gives null for Splash, so frames run without a screen until a script asks for
        // another scene.
        TableRoom room = Load(scene);
        string last = null;
        bool inputEnded = false, clicked = false;
        for (int frame = 0; frame < seconds * 10; frame++)
        {
            PlayerLoop.Frame(0.1f);
            // A scene asked for during a frame is loaded between frames; the old objects and
            // coroutines are dropped first, so lookups in the new scene can't find them.
            if (SceneManager.sceneToLoad != null)
            {
                scene = SceneManager.sceneToLoad;
                SceneManager.sceneToLoad = null;
                PlayerLoop.DropScene();
                if (scene != "TableRoom")
                {
                    Console.WriteLine("The game asks for the " + scene + " scene, which is not part of this project: the program ends.");
                    break;
                }
                room = Load(scene);
            }
            if (room == null)
                continue;
            string screen = room.Screen();
            // Screens are compared as whole strings, so a change in any shown text prints the
            // screen again.
            bool changed = screen != last;
            if (changed)
            {
                // The time shown is the time after this frame's step, so frame 0 prints 0.1 s.
                Console.WriteLine("---- " + (frame + 1) / 10f + " s");
                Console.Write(screen);
                last = screen;
            }
            // Ask only when the player can act, and only on a new screen or just after a click;
            // after wait, frames run on unasked until the screen changes.
            if (room.waitsForMe && !inputEnded && (changed || clicked))
            {
                clicked = false;
                while (true)
                {
                    Console.Write("> ");
                    string command = Console.ReadLine();
                    if (command == null)
                    {
                        // End of input stops all prompting but not the game, which runs on to the
                        // time limit.
                        inputEnded = true;
                        break;
                    }
                    command = command.Trim().ToLower();
                    if (command == "quit")
                    {
                        // Setting frame to the limit ends the for loop once this frame is done.
                        frame = seconds * 10;
                        break;
                    }
                    if (command == "wait")
                        break;
                    if (Array.IndexOf(commands, command) < 0)
                        Console.WriteLine("Commands: " + string.Join(", ", commands));
                    else if (room.Click(command) is string missing)
                        Console.WriteLine(missing);
                    else
                    {
                        clicked = true;
                        break;
                    }
                }
            }
        }
        Console.WriteLine("PlayerPrefs: name=" + PlayerPrefs.GetString("name") + ", playerAmount=" + PlayerPrefs.GetInt("playerAmount")
            + ", gamePlayed=" + PlayerPrefs.GetInt("gamePlayed") + ", gameWon=" + PlayerPrefs.GetInt("gameWon") + ", bestPot=" + PlayerPrefs.GetInt("bestPot"));
    }

    // Builds a scene as Unity loads it; the Splash scene holds one object with OpenMenu and shows no table.
    public static TableRoom Load(string scene)
    {
        Console.WriteLine("==== " + scene);
        if (scene != "Splash")
            return new TableRoom();
        new GameObject("Splash").AddComponent<OpenMenu>();
        return null;
    }
}
