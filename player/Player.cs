// The console player: plays the host's part. It starts the game at Preload, turns typed commands into the frames'
// input, and prints what the game shows (see README.md for the commands).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    const float Step = 0.1f;

    /// <summary>Starts the game at build index 0, with prefs kept in prefsFile.</summary>
    public Player(string prefsFile, Action<string> output)
    {
        Engine.Output = output;
        NewRun();
        Engine.Reset(SceneTable.Scenes.Select(s => s.Name).ToArray(), i => SceneTable.Scenes[i].Build(), prefsFile);
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>A new run of the game, as a new process: the scripts' static fields start from their defaults.</summary>
    static void NewRun()
    {
        foreach (var type in typeof(MenuController).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly && !type.IsGenericTypeDefinition)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
    }

    public bool Quitted => Engine.Quitted;

    public string Scene => Engine.SceneName(Engine.ActiveScene);

    /// <summary>The active object of that name, else an inactive one, else one made as GameObject.Find would.</summary>
    public static GameObject Named(string name) =>
        Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault() ?? GameObject.Find(name);

    void Frame(Vector3 pointer, bool down = false, bool up = false, bool held = false, bool space = false)
    {
        if (Engine.Quitted) return;
        Input.Set(pointer, down, up, held, space);
        Engine.Frame();
        Input.Set(pointer, false, false, false, false);
    }

    public void Tap(string name)
    {
        var at = Named(name).transform.position;
        Frame(at, down: true, held: true);
        Frame(at, up: true);
    }

    public void Drag(string name, string target)
    {
        var at = Named(name).transform.position;
        var to = Named(target).transform.position;
        Frame(at, down: true, held: true);
        while (at.x != to.x || at.y != to.y)
        {
            float dx = to.x - at.x, dy = to.y - at.y, length = MathF.Sqrt(dx * dx + dy * dy);
            at = length <= Step ? to : new Vector3(at.x + dx / length * Step, at.y + dy / length * Step, at.z);
            Frame(at, held: true);
        }
        Frame(at, up: true);
        Frame(at);
    }

    /// <summary>The UI Button on the active object of that name, else the GUI button with that label.</summary>
    public void Click(string name)
    {
        var button = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy)?.Existing<Button>();
        if (button != null) button.onClick.Invoke();
        else Engine.GuiClick = name;
        Frame(Input.mousePosition);
    }

    public void Wait(float seconds)
    {
        for (int i = (int)MathF.Round(seconds / Engine.FrameSeconds); i > 0; i--) Frame(Input.mousePosition);
    }

    public void Space() => Frame(Input.mousePosition, space: true);

    public void Place(string name, float x, float y)
    {
        var t = Named(name).transform;
        t.position = new Vector3(x, y, t.position.z);
    }

    public void Play(string name, string state) => Named(name).GetComponent<Animator>().Play(state);

    /// <summary>The scene, the prefs, then a line per active object and the GUI text of the last frame.</summary>
    public string Show()
    {
        var lines = new System.Collections.Generic.List<string>
        {
            "scene " + Scene,
            "prefs " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)),
        };
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var p = o.transform.position;
            string line = o.name + " at " + Number(p.x) + "," + Number(p.y);
            if (o.transform.rotation.z != 0) line += " rot " + Number(o.transform.rotation.z);
            line += " sprite " + o.GetComponent<SpriteRenderer>().sprite?.name;
            var button = o.Existing<Button>();
            if (button?.image.sprite != null) line += " image " + button.image.sprite.name;
            var anim = o.Existing<Animator>();
            if (anim != null) line += " anim " + anim.State + (anim.enabled ? "" : " (disabled)") + string.Concat(anim.TrueBools.Select(b => " " + b));
            var audio = o.Existing<AudioSource>();
            if (audio != null) line += " audio " + (audio.clip ? audio.clip.name : "none") + (audio.mute ? " mute" : "") + (audio.loop ? " loop" : "");
            lines.Add(line);
        }
        if (Engine.GuiText.Count > 0) lines.Add("gui " + string.Join(" | ", Engine.GuiText));
        return string.Join("\n", lines);
    }

    static string Number(float f) => MathF.Round(f, 2).ToString(CultureInfo.InvariantCulture);

    static float Parse(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Runs one typed command; false where it is not understood.</summary>
    public bool Command(string line, Action<string> output)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "tap" when words.Length == 2: Tap(words[1]); return true;
            case "drag" when words.Length == 3: Drag(words[1], words[2]); return true;
            case "click" when words.Length >= 2: Click(rest); return true;
            case "wait" when words.Length == 2: Wait(Parse(words[1])); return true;
            case "key" when rest == "space": Space(); return true;
            case "place" when words.Length == 4: Place(words[1], Parse(words[2]), Parse(words[3])); return true;
            case "play" when words.Length == 3: Play(words[1], words[2]); return true;
            case "show" when words.Length == 1: output(Show()); return true;
            default: return false;
        }
    }
}
