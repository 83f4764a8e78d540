/*
 * Covers main-window behaviour outside the job sheet: the settings window, the scheduler,
 * minimising during a fetch and closing the window mid-fetch. The settings window blocks the click
 * that opens it, so WhenOpen arms a timer before the click. The timer's Tick runs in the window's
 * message loop, finds the open frmSettings and lets Answer set SchedulerTime and press OK or
 * Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using noSyClasses;
using Xunit;

namespace noSy.Tests
{
    public class MainWindowTests
    {
        private static void WhenOpen(Action<frmSettings> answer)
        {
            // A System.Windows.Forms.Timer ticks on the UI thread, also inside a dialog's message
            // loop. It stops once the form is found, so answer runs only once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is frmSettings)
                    {
                        timer.Stop();
                        answer((frmSettings)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        private static void Answer(frmSettings form, string button, string schedulerTime)
        {
            // Changes the settings object shown in the property grid, then presses the named
            // button.
            PropertyGrid grid = (PropertyGrid)form.Controls.Find("propertyGrid1", true)[0];
            ((noSySettings)grid.SelectedObject).SchedulerTime = schedulerTime;
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void TheSettingsWindowSavesOnOkAndDropsOnCancel()
        {
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                WhenOpen(delegate (frmSettings form) { Answer(form, "btnOK", "07:30"); });
                app.Find<Button>("btnSettings").PerformClick();
                Assert.Equal("07:30", noSySettings.LoadSettingsFromFile().SchedulerTime);

                WhenOpen(delegate (frmSettings form) { Answer(form, "btnCancel", "08:45"); });
                app.Find<Button>("btnSettings").PerformClick();
                // Cancel drops the 08:45 typed into the grid, so the file still holds 07:30.
                Assert.Equal("07:30", noSySettings.LoadSettingsFromFile().SchedulerTime);
            }
        }

        [Fact]
        public void TheSchedulerFetchesTheSavedJobSheetOnceAtItsTime()
        {
            using (Site site = FetchTests.TestSite())
            using (App app = new App())
            {
                // Starting at second 50 or earlier leaves at least ten seconds before the minute
                // changes. For example, at 12:04:55 the test waits until 12:05:00, so the HH:mm
                // set below still matches while the window starts.
                while (DateTime.Now.Second > 50)
                {
                    Thread.Sleep(1000);
                }
                // The sheet is only saved to a file; the grid stays empty until the scheduler
                // loads the file at SchedulerTime.
                noSyJobSheet sheet = new noSyJobSheet();
                sheet.Jobs.Add(new Job(0, "Scheduled", site.Url + "index.html", 1));
                Directory.CreateDirectory(app.Root);
                noSyJobSheet.SavejobsToFile(app.Root + "/scheduled.njs", sheet);
                app.Settings(delegate (noSySettings s) { s.SchedulerActive = true; s.SchedulerTime = DateTime.Now.ToString("HH:mm"); s.SchedulerFile = app.Root + "/scheduled.njs"; });
                app.Start();
                Assert.Equal(0, app.Grid.Rows.Count);
                app.PumpUntil(delegate { return app.Find<Control>("ucJobsComplete1").Visible; });

                Assert.Equal("Scheduled", app.Grid.Rows[0].Cells["Title_Col"].Value);
                Assert.StartsWith("Scheduled at ", File.ReadAllText(app.Root + "/pc/1/noSyInfo.noSyInfo"));
                // Running the window for two more seconds without a folder 2 shows that the
                // scheduler fetched only once.
                DateTime wait = DateTime.Now.AddSeconds(2);
                app.PumpUntil(delegate { return DateTime.Now > wait; });
                Assert.False(Directory.Exists(app.Root + "/pc/2"));
            }
        }

        [Fact]
        public void TheWindowMinimisesWhileFetchingAndComesBack()
        {
            using (Site site = FetchTests.TestSite())
            using (App app = new App())
            {
                // The delay keeps the fetch running long enough to see the window minimised.
                site.Delay = 200;
                app.Settings(delegate (noSySettings s) { s.MinimiseOnFetchStart = true; s.RestoreOnFetchEnd = true; });
                app.Start();
                // Both LEDs are DimGray while no fetch is running.
                Assert.Equal(Color.DimGray, app.Find<Control>("ledGreen").BackColor);
                Assert.Equal(Color.DimGray, app.Find<Control>("ledOrange").BackColor);
                app.AddJob("Site", site.Url + "index.html", 1);
                app.Tool("toolStripButton4").PerformClick();
                app.PumpUntil(delegate { return app.Window.WindowState == FormWindowState.Minimized; });
                app.PumpUntil(delegate { return app.Find<Control>("ucJobsComplete1").Visible; });
                app.PumpUntil(delegate { return app.Window.WindowState == FormWindowState.Normal; });
            }
        }

        [Fact]
        public void ClosingTheWindowCancelsTheFetch()
        {
            using (Site site = FetchTests.TestSite())
            using (App app = new App())
            {
                // The delay keeps the fetch going, with folder 1 already made, when the window
                // closes.
                site.Delay = 300;
                app.Settings(delegate { });
                app.Start();
                app.AddJob("Site", site.Url + "index.html", 2);
                app.Tool("toolStripButton4").PerformClick();
                app.PumpUntil(delegate { return Directory.Exists(app.Root + "/pc/1"); });
                app.Window.Close();
                // Closing the window must cancel the fetch and remove job 1's folder.
                app.PumpUntil(delegate { return !Directory.Exists(app.Root + "/pc/1"); });
            }
        }
    }
}
