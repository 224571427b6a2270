// The example host: plays the Unity player's part for the game's scripts. It builds a scene's
// objects, sends Awake, Start, Update and OnMouseDown as Unity does, and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Player
{
    /// <summary>
    /// Maps scene names to the methods that build them, ignoring case. A name with no entry, such
    /// as a level or the store, builds nothing but is still recorded by Load, so callers can see
    /// which scene was asked for.
    /// </summary>
    readonly Dictionary<string, Action> scenes;
    /// <summary>
    /// Counts the Texture objects built since the last Load; it spaces each new texture along x and
    /// goes back to 0 with every scene.
    /// </summary>
    int textures;

    public Player()
    {
        scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
        {
            { "NewMenu", NewMenu },
            { "Menu", Menu },
            { "settingsnew", Settings },
            { "SteerSelection", SteerSelection },
            { "LevelComplete", () => LevelScreen(true) },
            { "GameWin", () => LevelScreen(false) },
            { "Loading", () => new GameObject("Loading").AddComponent<Loading>() },
        };
    }

    public static void Main()
    {
        Player player = new Player();
        player.Load("NewMenu");
        player.Run(Console.In);
    }

    public void Run(TextReader input)
    {
        string line;
        int level;
        float seconds;
        while ((line = input.ReadLine()) != null)
        {
            // A null separator splits on any whitespace and empty entries are dropped, so a blank
            // line is skipped.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "load" && words.Length == 2) Load(words[1]);
            else if (words[0] == "tap" && words.Length == 2) Tap(words[1]);
            else if (words[0] == "finish" && words.Length == 3 && int.TryParse(words[1], out level)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Finish(level, seconds);
            else if (words[0] == "show" && words.Length == 1) Show();
            else Console.WriteLine("commands: load SCENE | tap NAME | finish LEVEL SECONDS | show");
        }
    }

    /// <summary>Drops the old scene's objects, builds the new one's and starts them.</summary>
    public void Load(string name)
    {
        // Gives the name its registered casing, so "menu" is recorded as "Menu"; an unknown name
        // keeps its own casing.
        foreach (string known in scenes.Keys)
        {
            if (string.Equals(known, name, StringComparison.OrdinalIgnoreCase)) name = known;
        }
        GameObject.scene.Clear();
        textures = 0;
        Action build;
        if (scenes.TryGetValue(name, out build)) build();
        Application.loadedLevelName = name;
        // Every active object gets Awake before any gets Start, as in Unity. A scene asked for
        // during this frame is loaded by Frame from inside this call, so one Load can chain
        // through several scenes, such as Loading and then a level.
        Frame(() => { SendAll("Awake"); SendAll("Start"); }, "scene: " + name);
    }

    /// <summary>OnMouseDown to a button script; to any other object, a press at its centre for every Update.</summary>
    public void Tap(string name)
    {
        GameObject target = GameObject.Find(name);
        // Button scripts get OnMouseDown directly; other objects with a GUITexture are pressed
        // through the input state, for scripts that poll the mouse in Update.
        if (target != null && (target.GetComponent<Onbtnclick>() != null || target.GetComponent<Steerbtn>() != null))
        {
            Frame(() => target.SendMessage("OnMouseDown"), null);
        }
        else if (target == null || target.guiTexture == null)
        {
            Console.WriteLine("nothing to tap: " + name);
        }
        else
        {
            Rect rect = target.guiTexture.GetScreenRect();
            // The press lands at the texture's centre: an object at x 0.25 with inset (0, 0, 64,
            // 64) on a 1280 x 720 screen gives (352, 32).
            Input.mousePosition = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
            Input.pressed = true;
            Frame(() => SendAll("Update"), null);
            Input.pressed = false;
        }
    }

    /// <summary>The driving scene's part: the level finished in the given time.</summary>
    public void Finish(int level, float seconds)
    {
        // Only sets the statics the level screens read when they start, so it must come before
        // loading LevelComplete or GameWin.
        JControlledCar.currentlevel = level;
        JControlledCar.timeseconds = seconds;
        // 150 seconds gives 2 and 30; the casts truncate toward zero, so -120 gives -2 and 0.
        newsmoothfollow.displayMinutes = (int)(seconds / 60);
        newsmoothfollow.displaySeconds = (int)(seconds % 60);
    }

    /// <summary>Each active object: its transform, and its texture's inset and alpha or its text.</summary>
    public void Show()
    {
        foreach (GameObject o in GameObject.scene)
        {
            if (!o.activeSelf) continue;
            Transform t = o.transform;
            string line = o.name + " position " + Format(t.position) + " rotation " + Format(t.eulerAngles) + " scale " + Format(t.localScale);
            GUITexture texture = o.guiTexture;
            GUIText text = o.GetComponent<GUIText>();
            if (texture != null) line += Format(" inset ({0}, {1}, {2}, {3}) alpha {4}", texture.pixelInset.x, texture.pixelInset.y, texture.pixelInset.width, texture.pixelInset.height, texture.color.a);
            if (text != null) line += " text " + text.text;
            Console.WriteLine(line);
        }
    }

    static string Format(Vector3 v)
    {
        return Format("({0}, {1}, {2})", v.x, v.y, v.z);
    }

    static string Format(string format, params object[] values)
    {
        return string.Format(CultureInfo.InvariantCulture, format, values);
    }

    /// <summary>One frame: the scripts' part, then the queued Invokes, then any scene load asked for.</summary>
    void Frame(Action scripts, string done)
    {
        // Cleared for the frame so that a non-null value afterwards can only come from a LoadLevel
        // call made during it; if several are made, the last one wins. Queued Invokes run before
        // the check, so an invoked method can ask for a scene too.
        string current = Application.loadedLevelName;
        Application.loadedLevelName = null;
        scripts();
        MonoBehaviour.RunInvokes();
        if (done != null) Console.WriteLine(done);
        string next = Application.loadedLevelName;
        // Put back so the name still holds when no load was asked for.
        Application.loadedLevelName = current;
        if (next != null) Load(next);
    }

    static void SendAll(string message)
    {
        // Iterates a copy because handlers may create objects, and a new object joins the scene
        // list; objects created during the pass miss this message.
        foreach (GameObject o in GameObject.scene.ToArray())
        {
            if (o.activeSelf) o.SendMessage(message);
        }
    }

    GameObject Texture(string name)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 64, 64);
        // Indices 0, 1 and 2 give x 0, 0.0625 and 0.125, which is 80 pixels apart on a 1280-wide
        // screen, so the 64-wide rectangles don't overlap until a script moves or resizes them.
        o.transform.position = new Vector3(textures++ / 16f, 0, 0);
        return o;
    }

    static T Script<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    void NewMenu()
    {
        foreach (string name in new[] { "background", "title", "truck", "continu" }) Texture(name);
        Script<newMenuScript>("newMenuScript");
    }

    void Menu()
    {
        foreach (string name in new[] { "playbtn", "settingsbtn", "storebtn", "moregamesbtn", "achivementbtn", "leaderboardbtn", "backboardbig1" })
        {
            Script<Onbtnclick>(name);
        }
    }

    void Settings()
    {
        Steersetting steer = Script<Steersetting>("Steersetting");
        steer.rightsteer = new GameObject("rightsteer");
        steer.leftsteer = new GameObject("leftsteer");
        foreach (string name in new[] { "steeringbtn", "campos", "steerhomebtn", "homebtn" }) Script<Onbtnclick>(name);
    }

    void SteerSelection()
    {
        GameObject patch = new GameObject("patch");
        GameObject[] wheels = { new GameObject("steer1"), new GameObject("steer2"), new GameObject("steer3"), new GameObject("steer4") };
        // All five buttons share one patch and the same four wheel objects.
        foreach (GameObject o in new[] { wheels[0], wheels[1], wheels[2], wheels[3], new GameObject("factnextbtn") })
        {
            Steerbtn button = o.AddComponent<Steerbtn>();
            button.patch = patch;
            button.steer1 = wheels[0];
            button.steer2 = wheels[1];
            button.steer3 = wheels[2];
            button.steer4 = wheels[3];
        }
        Script<Onbtnclick>("steeringnext");
    }

    void LevelScreen(bool levelComplete)
    {
        foreach (string name in new[] { "levelUpText", "goodJobText", "Facebook", "HomeBtn", "moreGames", "acchivements", "leaderboards", "board", "star1", "star2", "star3", "nextLevelBtn", "replayBtn" })
        {
            Texture(name);
        }
        GUIText yourTime = Script<GUIText>("yourTime");
        GUIText bestTime = Script<GUIText>("bestTime");
        GameObject screen = new GameObject(levelComplete ? "newLevelComplete" : "newGameWinScript");
        if (levelComplete)
        {
            // Added first, so SendMessage, which follows the order components were added, gives it
            // Awake and Start before newLevelComplete.
            screen.AddComponent<selectedBikeData>();
            newLevelComplete script = screen.AddComponent<newLevelComplete>();
            script.yourTime = yourTime;
            script.bestTime = bestTime;
        }
        else
        {
            newGameWinScript script = screen.AddComponent<newGameWinScript>();
            script.yourTime = yourTime;
            script.bestTime = bestTime;
        }
    }
}
