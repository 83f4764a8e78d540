/*
 * Drives the app through the download to the PSP. With no PSP, only cancelling is possible.
 * CopyToPSP replaces the old job folders with the chosen ones. Three runs of the download panel
 * write an index, the images and a single noSy bookmark section. FetchedJob fakes the jobs, and
 * App supplies the root folder, settings, controls and message pumping.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using noSyClasses;
using noSyControls;
using Xunit;

namespace noSy.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// The PSP browser's bookmarks.html lives here, and the third test creates and reads it.
        /// </summary>
        private const string Browser = "/:/PSP/SYSTEM/BROWSER/";

        /// <summary>
        /// Fakes a fetched job in pc/&lt;folder&gt; with one page and a noSyInfo file holding info.
        /// The download list shows that text in place of the folder name, as "First at today" for
        /// folder 1.
        /// </summary>
        private static string FetchedJob(App app, string folder, string info)
        {
            string job = app.Root + "/pc/" + folder;
            Directory.CreateDirectory(job);
            File.WriteAllText(job + "/file_1.html", "<html><body>" + info + "</body></html>");
            File.WriteAllText(job + "/noSyInfo.noSyInfo", info);
            return job;
        }

        [Fact]
        public void WithoutAPspTheDownloadPanelOnlyCancels()
        {
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                app.Tool("toolStripButton5").PerformClick();

                Assert.True(app.Find<Control>("ucDownload1").Visible);
                Assert.StartsWith("No PSP storage device was found", app.Find<Label>("ucDownload1", "lblMessage").Text);
                // With no PSP the download button stays off, and toolStripButton1 stays disabled
                // until the panel is cancelled.
                Assert.False(app.Find<Button>("ucDownload1", "btnDownload").Enabled);
                Assert.False(app.Tool("toolStripButton1").Enabled);
                app.Find<Button>("ucDownload1", "btnCancel").PerformClick();
                Assert.False(app.Find<Control>("ucDownload1").Visible);
                Assert.True(app.Tool("toolStripButton1").Enabled);
            }
        }

        [Fact]
        public void CopyToPspReplacesTheOldJobsWithTheChosenOnes()
        {
            using (App app = new App())
            {
                noSySettings settings = app.Settings(delegate { });
                string chosen = FetchedJob(app, "1", "Chosen at today");
                FetchedJob(app, "2", "Left at today");
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                ucJobSheet sheet = new ucJobSheet();

                // No psp folder exists yet, so the copy reports NoPSP.
                Assert.Equal("NoPSP", sheet.CopyToPSP(settings, worker, null, new List<string> { chosen }));
                // A stale job 7 on the PSP must be gone after the next copy.
                Directory.CreateDirectory(app.Root + "/psp/noSyRoot/7");
                File.WriteAllText(app.Root + "/psp/noSyRoot/7/file_1.html", "older");

                Assert.Equal("", sheet.CopyToPSP(settings, worker, null, new List<string> { chosen }));
                // Only folder 1 remains, because 7 was cleared and 2 was not chosen.
                Assert.Equal(new[] { "1" }, Directory.GetDirectories(app.Root + "/psp/noSyRoot").Select(Path.GetFileName).ToArray());
                Assert.Equal("Chosen at today", File.ReadAllText(app.Root + "/psp/noSyRoot/1/noSyInfo.noSyInfo"));
                Assert.True(File.Exists(app.Root + "/psp/noSyRoot/1/file_1.html"));
            }
        }

        [Fact]
        public void DownloadThroughThePanelWritesTheIndexAndOneBookmark()
        {
            using (App app = new App())
            {
                Directory.CreateDirectory(Browser);
                // Run 0 starts without a bookmarks file, and File.Delete ignores a missing one.
                File.Delete(Browser + "bookmarks.html");
                app.Settings(delegate { });
                Directory.CreateDirectory(app.Root + "/psp");
                FetchedJob(app, "1", "First at today");
                FetchedJob(app, "2", "Second at today");
                // Folder 3 has no noSyInfo, so the list shows it by its name and it stays
                // unchecked.
                Directory.CreateDirectory(app.Root + "/pc/3");
                app.Start();
                // Three runs are made: first with no bookmarks file, then with a file lacking
                // noSy's section plus a leftover backup, then with the file the second run wrote.
                for (int run = 0; run < 3; run++)
                {
                    if (run == 1)
                    {
                        // the PSP's bookmarks without noSy's, and a backup left by a save that failed
                        nosyBookmarks.nosyBookmarks.CreateBookmarkFile(Browser + "bookmarks.html");
                        File.WriteAllText(Browser + "bookmarks.html_BAK", "");
                    }
                    app.Tool("toolStripButton5").PerformClick();
                    // as on a PC where GetPspPaths finds the PSP
                    ucDownload download = app.Find<ucDownload>("ucDownload1");
                    download.ShowJobs(app.Root + "/pc/");
                    download.EnableButtons();
                    CheckedListBox jobs = app.Find<CheckedListBox>("ucDownload1", "clbJobs");
                    // Once sorted, "3" comes first because digits sort before letters.
                    Assert.Equal(new[] { "3", "First at today", "Second at today" }, jobs.Items.Cast<string>().OrderBy(s => s).ToArray());
                    for (int item = 0; item < jobs.Items.Count; item++)
                    {
                        jobs.SetItemChecked(item, jobs.Items[item].ToString() != "3");
                    }
                    app.Find<Button>("ucDownload1", "btnDownload").PerformClick();
                    // The orange LED is lit while the worker runs and goes back to DimGray once
                    // the result panel shows.
                    Assert.Equal(Color.Orange, app.Find<Control>("ledOrange").BackColor);
                    // Pumps messages until the result panel is visible.
                    app.PumpUntil(delegate { return app.Find<Control>("ucDownloadJobs1").Visible; });
                    Assert.Equal("All files have now been downloaded to your PSP storage device.", app.Find<Label>("ucDownloadJobs1", "lblMessage").Text);
                    Assert.Equal(Color.DimGray, app.Find<Control>("ledOrange").BackColor);
                    app.Find<Button>("ucDownloadJobs1", "btnClose").PerformClick();
                }

                string index = File.ReadAllText(app.Root + "/psp/noSyRoot/index.html");
                Assert.Contains(">First at today</a>", index);
                Assert.False(Directory.Exists(app.Root + "/psp/noSyRoot/3"));
                // The index links pages with the PSP's backslash path under COMMON, not the PC's.
                Assert.Contains("file:\\PSP\\COMMON\\noSyroot\\2\\file_1.html", index);
                foreach (string image in new[] { "ts.gif", "logo.gif", "bullet.gif" })
                {
                    Assert.True(File.Exists(app.Root + "/psp/noSyRoot/" + image), image);
                }
                string bookmarks = File.ReadAllText(Browser + "bookmarks.html");
                // Three runs must leave exactly one noSy section.
                Assert.Single(Regex.Matches(bookmarks, "--- noSy Bookmarks ---"));
                // No error message was raised by any run.
                Assert.False(app.Find<Control>("ucMessage1").Visible);
            }
        }
    }
}
