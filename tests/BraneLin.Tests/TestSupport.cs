using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraneLin.Tests
{
    /// <summary>
    /// Starts the video site stand-in (stubs/videosite) once for all tests and points the
    /// program's web requests at it, as http_proxy does when the program is started.
    /// </summary>
    public static class VideoSite
    {
        public static readonly string Root = FindRoot();
        static Process server;
        static string updateVersion;

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>Starts (or restarts, for another update version) the stand-in.</summary>
        public static void Start(string offeredVersion = "1.0.0.0")
        {
            if (server != null && !server.HasExited && updateVersion == offeredVersion) return;
            if (server != null && !server.HasExited) server.Kill();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3",
                "\"" + Path.Combine(Root, "stubs", "videosite", "server.py") + "\" " + port + " --update-version " + offeredVersion);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            server = Process.Start(info);
            Process started = server;
            AppDomain.CurrentDomain.ProcessExit += delegate { if (!started.HasExited) started.Kill(); };
            server.ErrorDataReceived += delegate { };
            server.BeginErrorReadLine();
            updateVersion = offeredVersion;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }
    }

    /// <summary>
    /// Drives forms as a user would: reaches the controls the designer made, pumps the message
    /// loop, and answers the message boxes and dialogs that come up.
    /// </summary>
    public class Ui : IDisposable
    {
        /// <summary>Every modal window that came up: its type name, title and message.</summary>
        public readonly List<string> Seen = new List<string>();
        /// <summary>How to answer message boxes, in order; OK when it runs out.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Ui()
        {
            timer.Interval = 100;
            timer.Tick += delegate { AnswerDialogs(); };
            timer.Start();
        }

        void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || f.Tag as string == "answered") continue;
                f.Tag = "answered";
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (Seen) Seen.Add(f.GetType().Name + "|" + f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                DialogResult answer = text == null ? DialogResult.Cancel
                    : (Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK);
                f.BeginInvoke((MethodInvoker)delegate { f.DialogResult = answer; });
            }
        }

        public bool SawText(string part)
        {
            lock (Seen) return Seen.Any(s => s.Contains(part));
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }

        /// <summary>Pumps the message loop until the condition holds; false on time-out.</summary>
        public static bool WaitUntil(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            WaitUntil(() => false, milliseconds);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}

namespace BraneLin.Tests
{
    public static class MainWindow
    {
        public static string SettingsFile
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), Properties.Settings.Default.TheSettings); }
        }

        /// <summary>
        /// Opens the main window as Program.Main does and waits until OnShown has run; the
        /// settings file is removed first unless the test keeps it.
        /// </summary>
        public static frmMain Open(bool keepSettings = false)
        {
            VideoSite.Start();
            if (!keepSettings && File.Exists(SettingsFile)) File.Delete(SettingsFile);
            frmMain form = new frmMain();
            form.Show();
            Assert.True(Ui.WaitUntil(() => Ui.Get<object>(form, "workerThread") != null && !Ui.Get<bool>(form, "appIsOpening")));
            Ui.Pump(200);
            return form;
        }
    }
}
