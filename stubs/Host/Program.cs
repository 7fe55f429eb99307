// Stand-in for the Unity player: builds the scene objects the game finds by name, runs frames at real time and
// takes the screen and touch as text commands (README, "Host commands") from standard input or a script file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public static class Program
{
    static readonly BlockingCollection<string> commands = new BlockingCollection<string>();

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Debug.Sink = (kind, text) => Console.WriteLine(kind == "log" ? text : "[" + kind + "] " + text);
        HostSettings.Load(Path.Combine(AppContext.BaseDirectory, "Settings", "host.json"));
        string script = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--resources": HostSettings.ResourceFolder = Path.GetFullPath(args[i + 1]); break;
                case "--prefs": HostSettings.PlayerPrefsFile = Path.GetFullPath(args[i + 1]); break;
                case "--streaming-assets": HostSettings.StreamingAssetsPath = Path.GetFullPath(args[i + 1]); break;
                case "--channel": HostSettings.ChannelId = args[i + 1]; break;
                case "--hostmap": var kv = args[i + 1].Split('=', 2); HostSettings.HostMap[kv[0]] = kv[1]; break;
                case "--script": script = args[i + 1]; break;
                case "--server": BDFramework.Config.ServerAddressOverride = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }

        BuildScene();

        SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
        new GameObject("Global").AddComponent<ETModel.GameSdkMgr>();
        ETModel.Game.Scene.AddComponent<ETModel.TimerComponent>();
        ETModel.Game.Scene.AddComponent<ETModel.NetOuterComponent>();
        ETModel.Game.Scene.AddComponent<ETModel.ResourcesComponent>();
        ETModel.Game.Scene.AddComponent<ETModel.SoundComponent>();
        HotfixCheck.TestAction("", "", (a, b) => Console.WriteLine("HotfixCheck callback2: " + a + ", " + b), s => Console.WriteLine("HotfixCheck callback: " + s));
        ETHotfix.Init.Start();

        var reader = new Thread(() =>
        {
            using (var input = script != null ? new StreamReader(script) : new StreamReader(Console.OpenStandardInput(), Encoding.UTF8))
                for (string line; (line = input.ReadLine()) != null;) commands.Add(line);
            commands.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();
        Run();
        return 0;
    }

    static void BuildScene()
    {
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        var root = new GameObject("UIRoot", typeof(RectTransform), typeof(Canvas));
        root.GetComponent<Canvas>().worldCamera = Camera.main;
        var rt = (RectTransform)root.transform;
        rt.sizeDelta = new Vector2(Screen.width, Screen.height);
        rt.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        foreach (var layer in new[] { "Bottom", "Center", "Top" })
            new GameObject(layer, typeof(RectTransform)).transform.SetParent(root.transform, false);
    }

    /// <summary>Frames at about 30 a second; one command between two frames unless a wait is running.</summary>
    static void Run()
    {
        var clock = Stopwatch.StartNew();
        double last = 0, waitUntil = 0;
        while (true)
        {
            double now = clock.Elapsed.TotalSeconds;
            HostLoop.Step((float)Math.Min(now - last, 0.25));
            last = now;
            if (now >= waitUntil)
            {
                if (commands.TryTake(out var line)) { if (!Execute(line.Trim(), ref waitUntil, now)) return; }
                else if (commands.IsCompleted) return;
            }
            int sleep = (int)(1000.0 / 30 - (clock.Elapsed.TotalSeconds - now) * 1000);
            if (sleep > 0) Thread.Sleep(sleep);
        }
    }

    static bool Execute(string line, ref double waitUntil, double now)
    {
        if (line.Length == 0 || line.StartsWith("#")) return true;
        Console.WriteLine("> " + line);
        var parts = line.Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        try
        {
            switch (parts[0])
            {
                case "quit": return false;
                case "wait": waitUntil = now + float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture); break;
                case "show": Show(arg.Length > 0 ? Find(arg) : GameObject.Find("UIRoot"), 0, arg.Length > 0); break;
                case "click": Click(arg); break;
                case "type":
                    var sp = arg.Split(' ', 2);
                    var input = Find(sp[0])?.GetComponent<InputField>();
                    if (input == null) Console.WriteLine("error: no active input field at " + sp[0]);
                    else input.text = sp.Length > 1 ? sp[1] : "";
                    break;
                case "down":
                case "up":
                    var xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    LeanTouch.HostFinger(xy[0], xy[1], parts[0] == "down");
                    break;
                case "open":
                    var win = (BDFramework.UI.WinEnum)Enum.Parse(typeof(BDFramework.UI.WinEnum), arg);
                    BDFramework.UFlux.UIManager.Inst.LoadWindow(win);
                    BDFramework.UFlux.UIManager.Inst.ShowWindow(win, true, BDFramework.UFlux.UILayer.Center);
                    break;
                case "nav": BDFramework.ScreenView.ScreenViewManager.Inst.MainLayer.BeginNavTo((Game.ScreenViewEnum)Enum.Parse(typeof(Game.ScreenViewEnum), arg)); break;
                case "network":
                    HostSettings.Network = arg == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                    break;
                case "pause":
                case "resume":
                    foreach (var go in HostLoop.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>()).Select(t => t.gameObject).ToList())
                        HostLoop.SendMessage(go, "OnApplicationPause", parts[0] == "pause");
                    break;
                default: Console.WriteLine("error: unknown command " + parts[0]); break;
            }
        }
        catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        return true;
    }

    static void Click(string path)
    {
        var go = Find(path);
        if (go == null) { Console.WriteLine("error: no active object at " + path); return; }
        var button = go.GetComponent<Button>();
        var toggle = go.GetComponent<Toggle>();
        // Calls onClick directly with no EventSystem raycast, so a button hidden behind another
        // panel still fires here, unlike a real tap in a Unity player.
        if (button != null && button.interactable && button.enabled) button.onClick.Invoke();
        else if (toggle != null && toggle.interactable && toggle.enabled) toggle.Click();
        else Console.WriteLine("error: nothing to click at " + path);
    }

    /// <summary>The first active object (depth first) whose hierarchy path ends with the given tail; "tail#N": the N-th.</summary>
    static GameObject Find(string tail)
    {
        int hash = tail.LastIndexOf('#'), nth = 1;
        if (hash > 0 && int.TryParse(tail.Substring(hash + 1), out nth)) tail = tail.Substring(0, hash);
        GameObject Walk(GameObject g, string path)
        {
            if (!g.activeInHierarchy) return null;
            if ((path == tail || path.EndsWith("/" + tail)) && --nth == 0) return g;
            foreach (Transform c in g.transform)
            {
                var hit = Walk(c.gameObject, path + "/" + c.name);
                if (hit != null) return hit;
            }
            return null;
        }
        return HostLoop.Roots.Select(r => Walk(r, r.name)).FirstOrDefault(g => g != null);
    }

    static void Show(GameObject g, int depth, bool at = false)
    {
        if (g == null || !g.activeInHierarchy) return;
        var line = new StringBuilder(new string(' ', depth * 2)).Append(g.name);
        string Quote(string s) => "\"" + (s ?? "").Replace("\n", "\\n") + "\"";
        var text = g.GetComponent<Text>();
        if (text != null && text.enabled) line.Append(" text=").Append(Quote(text.text));
        var tmp = g.GetComponent<TMPro.TMP_Text>();
        if (tmp != null && tmp.enabled) line.Append(" text=").Append(Quote(tmp.text));
        var input = g.GetComponent<InputField>();
        if (input != null) line.Append(" input=").Append(Quote(input.text));
        var toggle = g.GetComponent<Toggle>();
        if (toggle != null) line.Append(" isOn=").Append(toggle.isOn);
        var button = g.GetComponent<Button>();
        if (button != null) line.Append(button.interactable ? " [button]" : " [button, off]");
        if (at) line.Append(FormattableString.Invariant($" at=({g.transform.position.x:0.00}, {g.transform.position.y:0.00})"));
        Console.WriteLine(line);
        foreach (Transform c in g.transform) Show(c.gameObject, depth + 1, at);
    }
}
