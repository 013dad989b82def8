using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Phoenix.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, as the program runs its forms.
    /// </summary>
    public static class Gui
    {
        static readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();

        static Gui()
        {
            var t = new Thread(() => { foreach (var a in _work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Each time a form of type T opens, hands it to act (on the UI thread).
        /// </summary>
        public static IDisposable OnDialog<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var seen = new System.Collections.Generic.HashSet<T>();
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                // A form shown again, as a dialog in a loop, is handed over again.
                f.VisibleChanged += (o, a) => { if (f.Visible) f.BeginInvoke((MethodInvoker)(() => act(f))); };
                act(f);
            };
            timer.Start();
            return timer;
        }

        public static object Field(object o, string name) =>
            o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Text typed into a grid cell, its edit left open.
        /// </summary>
        public static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        public static void Wait(int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }

    /// <summary>
    /// The device stand-in, on a socat pty pair (Port is the program's end) or over UDP.
    /// </summary>
    public sealed class DeviceProcess : IDisposable
    {
        public const string Pin = "1234";
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        readonly Process _socat, _device;
        public string Port { get; }

        public DeviceProcess(int udpPort = 0)
        {
            string exe = Path.Combine(Root, "stubs/Device/bin/Debug/net48/PhoenixDevice.exe");
            string args;
            if (udpPort == 0)
            {
                string dir = Path.Combine(Path.GetTempPath(), "phoenix-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Port = Path.Combine(dir, "ttyPhoenix");
                string dev = Path.Combine(dir, "ttyDevice");
                _socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={dev}") { UseShellExecute = false });
                for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(dev)); i++) Thread.Sleep(50);
                args = $"--serial {dev}";
            }
            else args = $"--udp 127.0.0.1:{udpPort}";
            _device = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {args} --pin {Pin}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            Assert.Equal("device ready", _device.StandardOutput.ReadLine());
        }

        /// <summary>
        /// A command typed on the stand-in's console; returns its answer line.
        /// </summary>
        public string Type(string line)
        {
            _device.StandardInput.WriteLine(line);
            return _device.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            try { _device.Kill(); } catch { }
            try { _socat?.Kill(); } catch { }
        }
    }
}
