using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BravaTec.Tests
{
    /// <summary>
    /// Starts the weather stand-in once for the run, points the program's web requests at it, and
    /// gives each test a program folder with no config.mg, cities.mg or cache.
    /// </summary>
    public abstract class ProgramTest
    {
        protected const string Istanbul = "EUR|TR|TU001|ISTANBUL", Parma = "EUR|IT|IT012|PARMA";
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly List<string> log = new List<string>();

        static ProgramTest()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var root = Path.GetDirectoryName(typeof(ProgramTest).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "stubs/weather_server.py")))
                root = Path.GetDirectoryName(root);
            var server = Process.Start(new ProcessStartInfo("python3", "-u stubs/weather_server.py " + port)
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true
            });
            server.OutputDataReceived += (s, e) => { lock (log) if (e.Data != null) log.Add(e.Data); };
            server.BeginOutputReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            for (int i = 0; i < 100 && !Answers(port); i++)
                Thread.Sleep(100);
        }

        static bool Answers(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        protected ProgramTest()
        {
            File.Delete(Helper.executablePath + "config.mg");
            File.Delete(Helper.executablePath + "cities.mg");
            if (Directory.Exists(Helper.executablePath + "data"))
                Directory.Delete(Helper.executablePath + "data", true);
            Directory.CreateDirectory(Helper.executablePath + "data");
            WeatherProvider.weather = null;
        }

        /// <summary>
        /// How many requests for path the stand-in has logged, waiting up to two seconds for
        /// atLeast, and a little more for a log line still on its way.
        /// </summary>
        protected static int Requests(string path, int atLeast = 0)
        {
            for (int i = 0; i < 40 && Logged(path) < atLeast; i++)
                Thread.Sleep(50);
            Thread.Sleep(100);
            return Logged(path);
        }

        static int Logged(string path)
        {
            lock (log) return log.Count(line => line.Contains(path));
        }

        /// <summary>
        /// Saves a configuration of ten slots, the given cities first, as the settings dialog does.
        /// </summary>
        protected static void SaveConfig(params string[] codeAndName)
        {
            Helper.configuration = new Config { IsMetric = true };
            for (int i = 0; i < 10; i++)
                Helper.configuration.Cities.Add(i * 2 < codeAndName.Length
                    ? new Location { Code = codeAndName[i * 2], City = codeAndName[i * 2 + 1] }
                    : new Location());
            Helper.configuration.LocationCode = Helper.configuration.Cities[0].Code;
            Config.Serialize();
        }

        /// <summary>
        /// The main window over Istanbul and Parma, shown, so that its Load has run.
        /// </summary>
        protected static MainForm Start()
        {
            SaveConfig(Istanbul, "Istanbul", Parma, "Parma");
            var form = new MainForm();
            form.Show();
            return form;
        }

        protected static object Call(object target, string name, params object[] args)
        {
            for (var type = target.GetType(); ; type = type.BaseType)
            {
                var method = type.GetMethod(name, Members);
                if (method != null)
                    return method.Invoke(target, args);
            }
        }

        protected static T Get<T>(object target, string name)
        {
            for (var type = target.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, Members);
                if (field != null)
                    return (T)field.GetValue(target);
            }
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A press at from, a move to there with the button down, and the release, as a stylus gives.
        /// </summary>
        protected static void Drag(Control control, Point from, Point to)
        {
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        protected static void Tap(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs action, answering every modal form of that kind (a message box unless told) that
        /// it shows; gives their texts in order.
        /// </summary>
        protected static List<string> Answering(DialogResult answer, Action action, string kind = "MessageBoxForm")
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == kind).ToList())
                    {
                        if (!seen.Add(box))
                            continue;
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(text != null ? (string)text.GetValue(box) : box.Text);
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// What control paints, background and all, as the screen would show it.
        /// </summary>
        protected static Bitmap Paint(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                var args = new PaintEventArgs(graphics, control.ClientRectangle);
                Call(control, "OnPaintBackground", args);
                Call(control, "OnPaint", args);
            }
            return bitmap;
        }
    }
}
