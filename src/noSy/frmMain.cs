/*
 * Hosts the job sheet control and mirrors its fetching and downloading events on two small panels
 * used as lights, each switching between a lit colour and gray. Settings are read from file in the
 * constructor and read again only after the settings dialog closes with OK, so the light handlers
 * and the once-a-second scheduler tick use the last saved copy. Closing the form asks the job
 * sheet to cancel its jobs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using noSyClasses;

namespace noSy
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Replaced as a whole on each reload, never edited here, so every handler reads one
        /// consistent copy.
        /// </summary>
        private noSySettings settings;
        //when the scheduler last started its job sheet
        private DateTime lastScheduled = DateTime.MinValue;

        /// <summary>
        /// Also the value the toggle handlers compare against, so a light showing any colour other
        /// than this one is turned off by a toggle.
        /// </summary>
        private Color ledOff = Color.DimGray;

        public frmMain()
        {
            InitializeComponent();
            settings = noSySettings.LoadSettingsFromFile();
        }

        #region leds
        //GreenLed : fetching
        private void ucJobSheet1_GreenLedOn(object sender, EventArgs e)
        {
            ledGreen.BackColor = Color.Lime;
            if (settings.MinimiseOnFetchStart)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void ucJobSheet1_GreenLedOff(object sender, EventArgs e)
        {
            ledGreen.BackColor = ledOff;
            if (settings.RestoreOnFetchEnd)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void ucJobSheet1_GreenLedToggle(object sender, EventArgs e)
        {
            // Gray becomes lime, and any other colour becomes gray.
            ledGreen.BackColor = (ledGreen.BackColor == ledOff) ? Color.Lime : ledOff;
        }

        //OrangeLed : downloading to the PSP
        private void ucJobSheet1_OrangeLedOn(object sender, EventArgs e)
        {
            ledOrange.BackColor = Color.Orange;
        }

        private void ucJobSheet1_OrangeLedOff(object sender, EventArgs e)
        {
            ledOrange.BackColor = ledOff;
        }

        private void ucJobSheet1_OrangeLedToggle(object sender, EventArgs e)
        {
            ledOrange.BackColor = (ledOrange.BackColor == ledOff) ? Color.Orange : ledOff;
        }
        #endregion

        //start the scheduled job sheet once when the clock reaches the scheduler time
        private void timerScheduler_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // SchedulerTime must match the 24-hour "HH:mm" form to ever hit; with "07:30" about
            // sixty ticks fall inside that minute, the first one runs the sheet and sets
            // lastScheduled, and the rest are less than a minute later and are skipped.
            if (settings.SchedulerActive && now.ToString("HH:mm") == settings.SchedulerTime && (now - lastScheduled).TotalMinutes >= 1)
            {
                lastScheduled = now;
                ucJobSheet1.Scheduler_Go(settings.SchedulerFile);
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (frmSettings settingsForm = new frmSettings())
            {
                if (settingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Cancel keeps the old copy, since the dialog saves to file only on OK.
                    settings = noSySettings.LoadSettingsFromFile();
                }
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ucJobSheet1.cancelAllJobs();
        }
    }
}
