/*
 * Harness shared by the test classes: App runs frmMain in the test process, with settings and
 * output under a fresh temp folder, and Site is a loopback HTTP server that the fetches read from.
 * App is used in order: Settings writes the settings file, Start shows the window, then AddJob,
 * Select, Tool and Fetch drive it. PumpUntil pumps Windows messages, so that UI updates posted
 * during a fetch run on the test thread. Test parallelization is turned off for the assembly; App
 * sets an environment variable and a synchronization context that belong to the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using noSyClasses;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace noSy.Tests
{
    // Runs noSy's main window as the program does, with its settings in a folder of its own.
    public class App : IDisposable
    {
        /// <summary>
        /// Root is unique to each App, so each test's config, job sheets and fetched sites stay
        /// apart, and Dispose can delete them all at once.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "nosy-test-" + Guid.NewGuid().ToString("N"));
        public Form Window;

        public App()
        {
            // Sets XDG_CONFIG_HOME to a folder under Root for the whole process, before any
            // settings are saved or loaded.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root + "/config");
            // With a WinForms synchronization context on the test thread, work posted back to it
            // is queued and runs when PumpUntil calls Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public noSySettings Settings(Action<noSySettings> change)
        {
            // Each call starts from a new noSySettings, so changes from an earlier call are not
            // carried over; only the two paths and whatever change sets differ from the defaults.
            noSySettings settings = new noSySettings();
            settings.PcFilepath = Root + "/pc/";
            settings.PSPFilepath = Root + "/psp/";
            change(settings);
            noSySettings.SaveSettingsToFile(settings);
            return settings;
        }

        public Form Start()
        {
            Window = new frmMain();
            Window.Show();
            // DoEvents lets the messages from Show run before the tests look at any controls.
            Application.DoEvents();
            return Window;
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches child controls at any depth and takes the first match; a missing name
            // throws an out-of-range exception from indexing the empty result.
            return (T)Window.Controls.Find(name, true)[0];
        }

        public T Find<T>(string panel, string name) where T : Control
        {
            return (T)Find<Control>(panel).Controls.Find(name, true)[0];
        }

        public ToolStripItem Tool(string name)
        {
            return Find<ToolStrip>("toolStrip1").Items[name];
        }

        public DataGridView Grid
        {
            get { return Find<DataGridView>("dataGridView1"); }
        }

        public List<Job> Jobs
        {
            // Reads ucJobSheet1's private JobSheet list by reflection, giving the Job objects
            // behind the grid rows.
            get { return (List<Job>)typeof(noSyControls.ucJobSheet).GetField("JobSheet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find<Control>("ucJobSheet1")); }
        }

        public void AddJob(string title, string url, int depth)
        {
            // Opens the add panel with toolStripButton1, fills it in and clicks Add. If the input
            // is refused the panel stays open, which JobSheetTests checks.
            Tool("toolStripButton1").PerformClick();
            Find<TextBox>("ucAddJob1", "txtTitle").Text = title;
            Find<TextBox>("ucAddJob1", "txtURL").Text = url;
            Find<NumericUpDown>("ucAddJob1", "numDepth").Value = depth;
            Find<Button>("ucAddJob1", "btnAdd").PerformClick();
        }

        public void Select(int row)
        {
            Grid.ClearSelection();
            Grid.Rows[row].Selected = true;
        }

        public void Fetch()
        {
            Tool("toolStripButton4").PerformClick();
            // Also ends the wait when the message panel appears, so a failed fetch does not run
            // into the 60-second limit.
            PumpUntil(delegate { return Find<Control>("ucJobsComplete1").Visible || Find<Control>("ucMessage1").Visible; });
        }

        /// <summary>
        /// Pumps messages every 5 ms until done returns true, and fails the test once 60 seconds
        /// have passed.
        /// </summary>
        public void PumpUntil(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "noSy did not get there in time");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            if (Window != null)
            {
                Window.Close();
                Window.Dispose();
            }
            // Any error while deleting Root is ignored, so a failed cleanup does not fail the
            // test.
            try { Directory.Delete(Root, true); } catch { }
        }
    }

    // A small web site on 127.0.0.1 that also answers as a proxy, and keeps each request line.
    public class Site : IDisposable
    {
        /// <summary>
        /// Keys are paths relative to the site root, without a leading slash, for example
        /// "sub/page.html".
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>
        /// Each request is answered on its own thread, so Answer locks the list before adding to
        /// it.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Milliseconds that each answer waits after its request line has been recorded.
        /// </summary>
        public int Delay;
        /// <summary>
        /// Port 0 lets the OS pick a free port, which Port then reads back.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public Site()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        public void Add(string path, string text)
        {
            Files[path] = Encoding.UTF8.GetBytes(text.Replace("$SITE$", Url));
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                // AcceptTcpClient throws once Dispose stops the listener, and the return then ends
                // this thread.
                try { client = listener.AcceptTcpClient(); } catch { return; }
                new Thread(delegate () { Answer(client); }) { IsBackground = true }.Start();
            }
        }

        private void Answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream);
                string line = reader.ReadLine();
                // Reads and drops the headers, up to the blank line that ends them.
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                lock (Requests) { Requests.Add(line); }
                Thread.Sleep(Delay);
                string path = line.Split(' ')[1];
                path = path.Substring(path.IndexOf('/', path.StartsWith("http") ? 7 : 0) + 1);
                byte[] body;
                // Unknown paths get a 404 with an empty body. Content-Length and Connection: close
                // tell the client where the single response ends.
                string status = Files.TryGetValue(path, out body) ? "200 OK" : "404 Not Found";
                body = body ?? new byte[0];
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
