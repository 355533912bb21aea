// Stand-in for the Unity player, the host's part and no more: it creates the first scene's object with the
// game's start class, runs frames (about 30 a second) and reads the player's taps as lines on standard input,
// one handled between two frames, each answered by "> ok" or "> error: ...":
//   click VIEW [PATH]        a tap: SendMessage("OnClick") on VIEW's child at PATH ("." or none: VIEW itself)
//   type VIEW PATH TEXT      text typed into the input (or label) at PATH
//   drag VIEW PATH DX        a drag that ends: the object at PATH moved by DX along x, then VIEW's scroll view
//                            reports that it stopped moving (onStoppedMoving)
//   open VIEW                what a main screen button wired in a prefab does: OpenWindowCommand with VIEW
//   screen                   the renderer's stand-in: every shown view with its labels, sprites, inputs and toggles
//   back                     the device's back key, held for one frame (Input.GetKeyDown(KeyCode.Escape))
//   quit
// It exits a second after quit, after Application.Quit, or after standard input ends.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using teltabex.commands;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;
using teltabex.vo;
using UnityEngine;

static class Program
{
    const int FramesPerSecond = 30;
    static readonly ConcurrentQueue<string> s_lines = new ConcurrentQueue<string>();
    static volatile bool s_inputEnded;

    static void Main()
    {
        Console.OutputEncoding = new UTF8Encoding(false);
        var reader = new Thread(readInput) { IsBackground = true };
        reader.Start();

        new GameObject("GameMain").AddComponent<game.GameMain>();

        var clock = Stopwatch.StartNew();
        long frame = 0;
        int grace = -1;
        while (grace != 0)
        {
            EngineLoop.runFrame();
            string line;
            if (grace > 0) grace--;
            else if (Application.quitRequested) grace = FramesPerSecond;
            else if (s_lines.TryDequeue(out line)) { if (!handle(line.Trim())) grace = FramesPerSecond; }
            else if (s_inputEnded) grace = FramesPerSecond;
            frame++;
            long wait = frame * 1000 / FramesPerSecond - clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep((int)wait);
        }
        Environment.Exit(0);
    }

    static void readInput()
    {
        var input = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
        string line;
        while ((line = input.ReadLine()) != null) s_lines.Enqueue(line);
        s_inputEnded = true;
    }

    // False on quit.
    static bool handle(string line)
    {
        if (line.Length == 0) return true;
        string[] words = line.Split(new[] { ' ' }, 4);
        try
        {
            switch (words[0])
            {
                case "click": click(words); break;
                case "type": type(words); break;
                case "drag": drag(words); break;
                case "open":
                    if (words.Length < 2) throw new CommandError("no view named");
                    MVCCharge.Instance.sendCommand<OpenWindowCommand>(new WindowVO(words[1], null));
                    break;
                case "screen": screen(); break;
                case "back": Input.setKey(KeyCode.Escape, true); EngineLoop.runFrame(); Input.setKey(KeyCode.Escape, false); break;
                case "quit": break;
                default: throw new CommandError("unknown command " + words[0]);
            }
            Console.WriteLine("> ok");
        }
        catch (Exception e)
        {
            if (!(e is CommandError)) Console.Error.WriteLine(e);
            Console.WriteLine("> error: " + e.Message);
        }
        return words[0] != "quit";
    }

    static GameObject target(string[] words)
    {
        if (words.Length < 2) throw new CommandError("no view named");
        if (!MVCCharge.Instance.hasView(words[1])) throw new CommandError(words[1] + " is not shown");
        Transform view = MVCCharge.Instance.fetchView(words[1]).transform;
        GameObject go = words.Length > 2 && words[2] != "." ? view.Find(words[2]).gameObject : view.gameObject;
        if (!go.activeInHierarchy) throw new CommandError(string.Join(" ", words, 1, Math.Min(2, words.Length - 1)) + " is not shown");
        return go;
    }

    // What the prefab's button would hold: a WButton where no DisplayObject is.
    static void click(string[] words)
    {
        GameObject go = target(words);
        if (go.GetComponents<DisplayObject>().Length == 0) go.AddComponent<WButton>();
        go.SendMessage("OnClick");
    }

    static void type(string[] words)
    {
        if (words.Length < 3) throw new CommandError("type VIEW PATH TEXT");
        GameObject go = target(words);
        string text = words.Length > 3 ? words[3] : "";
        UIInput[] inputs = go.GetComponents<UIInput>();
        if (inputs.Length > 0)
        {
            inputs[0].value = text;
            return;
        }
        UILabel label = go.GetComponent<UILabel>();
        if (label == null) throw new CommandError(words[2] + " holds no input or label");
        label.text = text;
    }

    static void drag(string[] words)
    {
        float dx;
        if (words.Length < 4 || !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)) throw new CommandError("drag VIEW PATH DX");
        Transform moved = target(words).transform;
        UIScrollView[] scrollViews = MVCCharge.Instance.fetchView(words[1]).GetComponentsInChildren<UIScrollView>();
        if (scrollViews.Length == 0) throw new CommandError(words[1] + " holds no scroll view");
        moved.localPosition += new Vector3(dx, 0, 0);
        if (scrollViews[0].onStoppedMoving != null) scrollViews[0].onStoppedMoving();
    }

    static void screen()
    {
        foreach (GameObject root in EngineLoop.roots)
        {
            if (!root.activeSelf) continue;
            Console.WriteLine("view " + root.name);
            print(root.transform, ".");
        }
    }

    static void print(Transform t, string path)
    {
        GameObject go = t.gameObject;
        if (!go.activeSelf) return;
        foreach (UIWidget w in go.GetComponents<UIWidget>())
        {
            if (!w.enabled) continue;
            UILabel label = w as UILabel;
            UISprite sprite = w as UISprite;
            if (label != null) Console.WriteLine("  " + path + " label " + quote(label.text));
            if (sprite != null) Console.WriteLine("  " + path + " sprite " + sprite.spriteName);
        }
        foreach (UIInput input in go.GetComponents<UIInput>()) Console.WriteLine("  " + path + " input " + quote(input.value));
        foreach (UIToggle toggle in go.GetComponents<UIToggle>()) Console.WriteLine("  " + path + " toggle " + toggle.value);
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            print(child, path == "." ? child.name : path + "/" + child.name);
        }
    }

    static string quote(string text)
    {
        return "\"" + (text ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"";
    }
}

// A command that names nothing it can do.
class CommandError : Exception
{
    public CommandError(string message) : base(message)
    {
    }
}
