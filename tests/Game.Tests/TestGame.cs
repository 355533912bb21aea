using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using game;
using game.modules.mainModule.model;
using game.service.socket;
using teltabex.assistants.ui.comps;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// The game run from its start class against the stand-in server (GameServer.exe on free ports), driven
    /// frame by frame, with the player's taps.
    /// </summary>
    public static class TestGame
    {
        private static Process s_server;
        private static string s_dataPath;

        public static int httpPort, tcpPort;

        static TestGame()
        {
            // a test that leaves its server running does not outlive the test run
            AppDomain.CurrentDomain.DomainUnload += delegate { stop(); };
            AppDomain.CurrentDomain.ProcessExit += delegate { stop(); };
        }

        /// <summary>
        /// A fresh server and data folder, then the game booted until the login window shows.
        /// </summary>
        public static void start()
        {
            stop();
            httpPort = _freePort();
            tcpPort = _freePort();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../../stubs/GameServer/bin", Path.GetFileName(Path.GetDirectoryName(dir.TrimEnd('/', '\\'))), "net48/GameServer.exe"));
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --http " + httpPort + " --tcp " + tcpPort);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            s_server = Process.Start(info);
            Assert.StartsWith("GameServer", s_server.StandardOutput.ReadLine());
            Environment.SetEnvironmentVariable("GAME_HTTP_HOST", "127.0.0.1:" + httpPort);
            s_dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = s_dataPath;
            boot();
        }

        /// <summary>
        /// The game started again (same server and data folder): a new scene with the start class, until the
        /// login window shows.
        /// </summary>
        public static void boot()
        {
            foreach (GameObject go in EngineLoop.roots)
            {
                UnityEngine.Object.DestroyImmediate(go);
            }
            MVCCharge.reset();
            SocketSevice.Instance.dispose();
            new GameObject("GameMain").AddComponent<GameMain>();
            pump(() => shown("LoginWindow"));
        }

        /// <summary>
        /// Kills the server and removes the data folder.
        /// </summary>
        public static void stop()
        {
            if (s_server != null && !s_server.HasExited)
            {
                s_server.Kill();
                s_server.WaitForExit();
            }
            s_server = null;
            if (s_dataPath != null && Directory.Exists(s_dataPath))
            {
                Directory.Delete(s_dataPath, true);
            }
        }

        /// <summary>
        /// Runs frames until the condition holds.
        /// </summary>
        public static void pump(Func<bool> until, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out; dialog: " + (msgBox == null ? "none" : msgBox.txtMsg.text));
                EngineLoop.runFrame();
                Thread.Sleep(5);
            }
            frames();
        }

        /// <summary>
        /// The frames a player sees before the next tap or look: rows made anew draw after their Start.
        /// </summary>
        public static void frames()
        {
            EngineLoop.runFrame();
            EngineLoop.runFrame();
        }

        /// <summary>
        /// From the login window: logs in (new account: creates the role named after it) until the game is entered.
        /// </summary>
        public static void enterGame(string user = null, string password = "secret")
        {
            user = user ?? "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            type("LoginWindow", "txtName", user);
            type("LoginWindow", "txtPass", password);
            click("LoginWindow", "bnOK");
            pump(() => shown("CreateRoleWindow") || entered);
            if (!entered)
            {
                type("CreateRoleWindow", "txtName", user);
                click("CreateRoleWindow", "BnStart");
                pump(() => entered);
            }
        }

        /// <summary>
        /// EnterGameCommand has run: the role is kept and the login module is gone.
        /// </summary>
        public static bool entered
        {
            get { return MVCCharge.Instance.hasModel<MainModel>() && MVCCharge.Instance.fetchModel<MainModel>().roleInfo != null && !MVCCharge.Instance.hasView("LoginWindow"); }
        }

        public static bool shown(string view)
        {
            return MVCCharge.Instance.hasView(view) && MVCCharge.Instance.fetchView(view).isShow;
        }

        public static T view<T>(string view) where T : WWindow
        {
            frames();
            return (T)MVCCharge.Instance.fetchView(view);
        }

        /// <summary>
        /// The dialog shown, or null.
        /// </summary>
        public static MsgBoxUI msgBox
        {
            get { return MVCCharge.Instance.hasView("MsgBoxUI") ? (MsgBoxUI)MVCCharge.Instance.fetchView("MsgBoxUI") : null; }
        }

        /// <summary>
        /// A tap on the object at the path (or of that name at any depth) in the view; a WButton where the
        /// prefab's button would be, as the player does.
        /// </summary>
        public static void click(string view, string path)
        {
            frames();
            GameObject go = MVCCharge.Instance.fetchView(view).getChildObjectByName(path);
            if (go.GetComponents<DisplayObject>().Length == 0) go.AddComponent<WButton>();
            go.SendMessage("OnClick");
        }

        /// <summary>
        /// Text typed into the input (or label) at the path in the view.
        /// </summary>
        public static void type(string view, string path, string text)
        {
            GameObject go = MVCCharge.Instance.fetchView(view).getChildObjectByName(path);
            UIInput input = go.GetComponent<UIInput>();
            if (input != null)
            {
                input.value = text;
            }
            else
            {
                go.GetComponent<UILabel>().text = text;
            }
        }

        /// <summary>
        /// A drag that ends, as the player does: the object at the path in the view moved by dx along x, then the
        /// view's scroll view reports that it stopped moving.
        /// </summary>
        public static void drag(string view, string path, float dx)
        {
            frames();
            WWindow window = MVCCharge.Instance.fetchView(view);
            window.getChildObjectByName(path).transform.localPosition += new Vector3(dx, 0, 0);
            window.GetComponentsInChildren<UIScrollView>()[0].onStoppedMoving();
        }

        private static int _freePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The console as a test reads it: the socket thread logs while the test reads, so both go under one lock.
    /// </summary>
    public class ConsoleLog : StringWriter
    {
        public override void Write(char value)
        {
            lock (this) base.Write(value);
        }

        public override void Write(string value)
        {
            lock (this) base.Write(value);
        }

        public override void Write(char[] buffer, int index, int count)
        {
            lock (this) base.Write(buffer, index, count);
        }

        public override string ToString()
        {
            lock (this) return base.ToString();
        }
    }
}
