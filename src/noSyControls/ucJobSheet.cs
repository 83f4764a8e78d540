/*
 * Keeps a list of jobs that mirrors the grid row for row, fetches each job on its own
 * BackgroundWorker, and copies the fetched folders to a device path on one further worker. Toolbar
 * clicks set a SetTools mode and show a child panel; events from those panels come back to
 * handlers that change JobSheet and the grid together, then call SetTools() to restore the
 * buttons. Fetch workers report through ProgressChanged into SetProgress, and each completion
 * scans every progress cell; once all are Complete it either starts an automatic copy from
 * AutoDownloadLocations or shows the completion panel. The code depends on one alignment: a grid
 * row index equals a JobSheet index, and also a BGWList index, because Fetch clears BGWList and
 * starts one worker per job in list order. The LED events are invoked directly, so the host must
 * attach handlers before Fetch or StartDownload runs, or a NullReferenceException results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Management;
using noSyClasses;

namespace noSyControls
{
    public partial class ucJobSheet : UserControl
    {
        #region properties, events & privates

        #region properties
        //Track persistant
        private List<Job> JobSheet = new List<Job>();
        /// <summary>
        /// Output folders from finished fetches, added in completion order; Fetch clears it, and it
        /// becomes the copy list when an automatic copy starts after every fetch has ended.
        /// </summary>
        private List<string> AutoDownloadLocations = new List<string>();
        /// <summary>
        /// Workers in the order Fetch started them, so the Cancel button can index this list by the
        /// selected grid row's position.
        /// </summary>
        private List< BackgroundWorker> BGWList=new List<BackgroundWorker>();
        /// <summary>
        /// Next id handed out by AddStartPoint. Load and Scheduler_Go reset it to 0, so loaded jobs
        /// get ids 0, 1, 2 and so on. The id is stored both in the hidden Index_Col and in
        /// Job.Index, and it is how progress reports and completions find their row.
        /// </summary>
        private int nextJobId;
        /// <summary>
        /// Written by the DoWork of each fetch and download worker from its worker args, and read
        /// later by Fetch_BGW_RunWorkerCompleted and GenBookmarkPage; Fetch() uses a local of the
        /// same name and leaves this field alone.
        /// </summary>
        private noSySettings settings;
        /// <summary>
        /// Holds the most recent sheet loaded from disk. Save loads the target file first and
        /// replaces only its Jobs, so any other content that file already holds is written back.
        /// </summary>
        private noSyJobSheet NJS;
        /// <summary>
        /// Running total for the recursive GetDirSize. It is reset to 0 before each call, and -1
        /// marks a folder that was missing, not allowed or not supported.
        /// </summary>
        private long totsize;
        #endregion

        #region events
        //GreenLed
        public event EventHandler GreenLedOn;
        public event EventHandler GreenLedOff;
        /// <summary>
        /// Raised once for each fetch progress report, so its rate follows how often the fetch
        /// workers report.
        /// </summary>
        public event EventHandler GreenLedToggle;
        //OrangeLed
        public event EventHandler OrangeLedOn;
        /// <summary>
        /// Raised when the download worker completes, whatever status it returned.
        /// </summary>
        public event EventHandler OrangeLedOff;
        /// <summary>
        /// Raised for each progress report from the download worker.
        /// </summary>
        public event EventHandler OrangeLedToggle;
        #endregion

        #region worker methods
        //worker methodss
        public struct FetchWorkerArgs
        {
            /// <summary>
            /// This is the same Job object held in JobSheet, so JobSheet.IndexOf in DoWork finds
            /// its row position.
            /// </summary>
            public Job WA_job;
            public noSySettings WA_settings;
        }

        /// <summary>
        /// Stored as e.Result only when a fetch is not cancelled. JobIndex is the job id
        /// (Job.Index), not the row position, and Location is empty when the fetch threw or
        /// returned nothing.
        /// </summary>
        public struct FetchCompleteWorkerArgs
        {
            public int JobIndex;
            public string Location;
        }

        public struct DownloadWorkerArgs
        {
            public noSySettings WA_settings;
            public bool WA_notify;
            /// <summary>
            /// Source folder paths to copy; copyDirectories skips empty entries, which come from
            /// failed fetches.
            /// </summary>
            public List<string> WA_jobList;
        }

        /// <summary>
        /// Status "" means success; any other value is a code matched in
        /// Download_BGW_RunWorkerCompleted.
        /// </summary>
        public struct DownloadCompleteWorkerArgs
        {
            public string Status;
            public bool Notify;
        }
        #endregion
        #endregion

        #region constructor

        /// <summary>
        /// The child controls exist only after InitializeComponent, so their events are wired after
        /// it.
        /// </summary>
        public ucJobSheet()
        {
            //load UI
            InitializeComponent();

            //add events to ui child tools
            //ADD JOB:
            this.ucAddJob1.AddJob += new ucAddJob.AddJobEventHandler(this.JobAdded);
            this.ucAddJob1.CancelAddJob += new EventHandler(this.JobAddCancelled);
            //EDIT JOB:
            this.ucEditJob1.EditJob += new ucEditJob.EditJobEventHandler(this.JobEdited);
            this.ucEditJob1.CancelEditJob += new EventHandler(this.JobEditCancelled);
            //REMOVE JOB:
            this.ucRemoveJob1.RemoveJob += new EventHandler(this.JobRemoved);
            this.ucRemoveJob1.CancelRemoveJob += new EventHandler(this.JobRemoveCancelled);
            //JOBS COMPLETE MESSAGE:
            this.ucJobsComplete1.CloseJobsComplete += new EventHandler(this.JobsCompleteClosed);
            //DOWNLOAD COMPLETE MESSAGE:
            this.ucDownloadJobs1.CloseDownloadJobsComplete += new EventHandler(this.DownloadJobsCompleteClosed);
            //Download Page:
            this.ucDownload1.DownloadJob += new EventHandler(this.DownloadJob);
            this.ucDownload1.CancelDownloadJob += new EventHandler(this.CancelDownloadJob);
            //Message Page:
            this.ucMessage1.CloseMessage += new EventHandler(this.MessageClosed);
        }
        #endregion
        #region available methods

        #region main buttons
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // All buttons stay disabled until the add panel raises AddJob or CancelAddJob, and
            // both handlers call SetTools() to restore them.
            SetTools("Add"); //launch new job UI
            ShowPanel("AddJob"); //show Add UI
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SetTools("Edit");
            // The first selected row's index is used as the JobSheet index, which depends on the
            // grid and the list staying in the same order. The Edit button is enabled only when
            // rows exist.
            this.ucEditJob1.PopulateJobEditor(JobSheet[this.dataGridView1.SelectedRows[0].Index]);
            ShowPanel("EditJob");
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Cancel is the only button left enabled, and the panels are hidden first so none
            // covers the grid while progress updates.
            SetTools("Fetch"); //populate the job with tools
            HidePanel("AddJob");
            HidePanel("EditJob");
            HidePanel("RemoveJob");
            HidePanel("JobsComplete");
            HidePanel("DownloadComplete");
            Fetch();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            SetTools("Remove");
            ShowPanel("RemoveJob");
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Called again in the drive branch below; the no-drive branch then turns the download
            // action off.
            ucDownload1.EnableButtons();
            //find all fetched files
            noSySettings tempsettings = noSySettings.LoadSettingsFromFile();
            //find all potential psp storage units
            List<string> drives = noSySettings.GetPspPaths();
            // The drive list found by GetPspPaths decides between showing the selectable job list
            // and showing a connection message.
            if (drives.Count > 0)
            {
                ucDownload1.EnableButtons();
                ucDownload1.DownloadMessage = "Please select which jobs you want to be downloaded to your PSP device.";
                // The choices come from the local fetch folder, PcFilepath, in freshly loaded
                // settings.
                ucDownload1.ShowJobs(tempsettings.PcFilepath);
            }else
            {
                ucDownload1.DisableDownload();
                ucDownload1.DownloadMessage = "No PSP storage device was found at the configured location.\nPlease check your USB connection and ensure that your PSP device is in USB Mode.";
                ucDownload1.HideJobs();
            }
            SetTools("Download");
            ShowPanel("Download");
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            SetTools("Save");
            DialogResult d = saveFileDialog1.ShowDialog();
            if (d == DialogResult.OK)
            {
                string fname = saveFileDialog1.FileName;
                // The extension check ignores case, so "jobs.NJS" is kept as it is and "jobs"
                // becomes "jobs.njs".
                if (!fname.EndsWith(".njs", true, null)) fname += ".njs";
                // The chosen file is read first, so only its Jobs are replaced with the current
                // list before it is written back under the same name.
                NJS = noSyJobSheet.LoadJobsFromFile(fname);
                NJS.Jobs = JobSheet;
                noSyJobSheet.SavejobsToFile(fname, NJS);
            }
            // Runs whether the dialog returned OK or was cancelled, so the buttons never stay
            // locked by the Save mode.
            SetTools();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            SetTools("Load");
            DialogResult d = openFileDialog1.ShowDialog();
            if (d == DialogResult.OK)
            {
                string fname = openFileDialog1.FileName;
                // Ids restart at zero for the loaded set, because AddStartPoint hands out new ids
                // in place of the stored ones.
                nextJobId = 0;
                NJS = noSyJobSheet.LoadJobsFromFile(fname);
                // The grid and JobSheet are both cleared here, so they stay index-aligned when the
                // loop below refills them.
                this.dataGridView1.Rows.Clear();

                JobSheet.Clear();

                foreach (Job thejob in NJS.Jobs)
                {
                    // Only Title, URL and MaxDepth are carried over from each stored job; the id
                    // and the row come from AddStartPoint.
                    AddStartPoint(thejob.Title, thejob.URL, thejob.MaxDepth);
                }

                
            }
            SetTools();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            //cancel job
            //kill job and fields and start again
            if (((DataGridViewProgressCell)this.dataGridView1.SelectedRows[0].Cells["Progress_Col"]).Complete == false)
            {
                // Grid position doubles as the BGWList position, which holds because Fetch started
                // one worker per row in order.
                int index = this.dataGridView1.SelectedRows[0].Index;
                this.dataGridView1.SelectedRows[0].Cells["Status_Col"].Value = "Cancelling";
                // CancelAsync only sets CancellationPending. Fetch_BGW_DoWork checks that flag
                // after the fetch returns and then marks the row Complete and cancelled.
                BGWList[index].CancelAsync();
            }
        }

        public void cancelAllJobs()
        {
            foreach (BackgroundWorker bgw in BGWList)
            {
                // Each worker is only asked to stop; its completion handler still runs.
                bgw.CancelAsync();
            }
        }
        #endregion

        /// <summary>
        /// Does the same steps as Load followed by Fetch, but without dialogs, taking the sheet
        /// path from the caller. Exceptions from hiding panels are ignored, so a failure there
        /// never stops the load and fetch.
        /// </summary>
        public void Scheduler_Go(string jobFile)
        {
            //Hide downloadcomplete panel if open
            try
            {
                HidePanel("AddJob");
                HidePanel("EditJob");
                HidePanel("RemoveJob");
                HidePanel("JobsComplete");
                HidePanel("DownloadComplete");
            }
            catch { }

            //Force load
            nextJobId = 0;
            // Ids restart from the zero set just above, and the grid and list are cleared together
            // so their indexes stay aligned.
            NJS = noSyJobSheet.LoadJobsFromFile(jobFile);
            this.dataGridView1.Rows.Clear();

            JobSheet.Clear();

            foreach (Job thejob in NJS.Jobs)
            {
                AddStartPoint(thejob.Title, thejob.URL, thejob.MaxDepth);
            }

            //Do fetch
            SetTools("Fetch"); //populate the job with tools
            // The panel is repainted now, so the freshly loaded rows show before the fetch workers
            // start reporting.
            this.panelJobSheet.Invalidate(true);
            this.panelJobSheet.Refresh();
            Fetch();
        }
        #endregion
        #region internal methods

        //Fetch Workers and Handling
        #region fetch workers
        //EVENT HANDLER - ADD A NEW JOB
        private void JobAdded(object sender, AddJobEventArgs e)
        {
            //add the start point
            AddStartPoint(e.Title, e.URL, e.MaxDepth);

            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("AddJob");
        }

        /// <summary>
        /// The edit is applied to the currently selected row, which is the row the editor was
        /// filled from in toolStripButton2_Click.
        /// </summary>
        private void JobEdited(object sender, EditJobEventArgs e)
        {
            //edit the start point
            EditStartPoint(e.Title, e.URL, e.MaxDepth);

            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("EditJob");
        }

        /// <summary>
        /// RemoveStartPoint removes the selected row and the matching job at the same index.
        /// </summary>
        private void JobRemoved(object sender, EventArgs e)
        {
            //remove the start point
            RemoveStartPoint();

            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("RemoveJob");
        }

        /// <summary>
        /// Raises GreenLedOn, makes sure the local fetch folder exists, clears the auto-copy list
        /// and the worker list, then starts one worker per job. With an empty JobSheet no worker
        /// runs, so the completion handler that raises GreenLedOff never fires.
        /// </summary>
        public void Fetch()
        {
            GreenLedOn.Invoke(this, new EventArgs());

            //get settings
            noSySettings settings = noSySettings.LoadSettingsFromFile();

            // reset download list
            AutoDownloadLocations.Clear();

            //create noSy folder if needed
            if (!System.IO.Directory.Exists(settings.PcFilepath))
            {
                // The folder is created before any worker starts, so no two workers try to create
                // it at once.
                System.IO.Directory.CreateDirectory(settings.PcFilepath);
            }

            // Cleared before the loop, so worker n lines up with JobSheet entry n and grid row n.
            BGWList.Clear();

            //for each job
            foreach (Job ajob in JobSheet)
            {
                //start fetch
                StartFetch(ajob);
            }
        }

        private void StartFetch(Job thisJob)
        {
            // Cancellation is turned on so the Cancel button and cancelAllJobs can set
            // CancellationPending.
            BackgroundWorker fetchBGW = new BackgroundWorker();
            fetchBGW.WorkerSupportsCancellation = true;
            BGWList.Add(fetchBGW);
            FetchWorkerArgs WA;
            WA.WA_job = thisJob;
            // Settings are loaded from file again for each worker, so every worker gets its own
            // settings object.
            WA.WA_settings = noSySettings.LoadSettingsFromFile();

            // Handlers are attached before RunWorkerAsync, so no progress report or completion can
            // be missed.
            InitializeFetchBackgoundWorker(fetchBGW);
            // the row counts as running before any job of this fetch can end
            ((DataGridViewProgressCell)this.dataGridView1.Rows[JobSheet.IndexOf(thisJob)].Cells["Progress_Col"]).Complete = false;
            // start async operation
            fetchBGW.RunWorkerAsync(WA);
        }

        private void StartDownload(bool notifyOnComplete, List<string> jobList)
        {
            // Raised before the worker is created; OrangeLedOff is raised in
            // Download_BGW_RunWorkerCompleted.
            OrangeLedOn.Invoke(this, new EventArgs());

            // WorkerSupportsCancellation is left false and the worker is not stored anywhere, so
            // once started the copy runs to the end or to its first error.
            BackgroundWorker downloadWK = new BackgroundWorker();
            DownloadWorkerArgs WA;
            WA.WA_settings = noSySettings.LoadSettingsFromFile();
            WA.WA_notify = notifyOnComplete;
            WA.WA_jobList = jobList;

            InitializeDownloadBackgoundWorker(downloadWK);

            // start async operation
            downloadWK.RunWorkerAsync(WA);
        }

        /// <summary>
        /// The worker is started from the UI thread, so BackgroundWorker raises ProgressChanged and
        /// RunWorkerCompleted on that thread, where grid cells can be changed.
        /// </summary>
        private void InitializeFetchBackgoundWorker(BackgroundWorker fetchBGW)
        {
            // Set to true so it can report progress
            fetchBGW.WorkerReportsProgress = true;
            //wire up dowork event to the method
            fetchBGW.DoWork += new DoWorkEventHandler(Fetch_BGW_DoWork);
            fetchBGW.ProgressChanged += new ProgressChangedEventHandler(Fetch_BGW_ProgressChanged);
            fetchBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Fetch_BGW_RunWorkerCompleted);
        }

        /// <summary>
        /// Same wiring as the fetch worker, but pointed at the download handlers.
        /// </summary>
        private void InitializeDownloadBackgoundWorker(BackgroundWorker downloadBGW)
        {
            // Set to true so it can report progress
            downloadBGW.WorkerReportsProgress = true;
            //wire up dowork event to the method
            downloadBGW.DoWork += new DoWorkEventHandler(Download_BGW_DoWork);
            downloadBGW.ProgressChanged += new ProgressChangedEventHandler(Download_BGW_ProgressChanged);
            downloadBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Download_BGW_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the UI thread each time one fetch worker ends, and decides whether the whole
        /// batch is finished.
        /// </summary>
        private void Fetch_BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Starts out assuming the batch is finished; the row scan below clears it if any row
            // is still running.
            bool finish = true; //default to true

            //set progress to complete
            if ((args.Cancelled == false) & (args.Error == null))
            {
                // The Result is read only when the worker was not cancelled and had no error,
                // which is the branch where DoWork sets it.
                FetchCompleteWorkerArgs complete_WA = (FetchCompleteWorkerArgs)args.Result;
                // The row is found by job id, not by position. For example, job id 3 stored at
                // JobSheet position 1 gives row 1.
                DataGridViewRow row = this.dataGridView1.Rows[JobSheet.FindIndex(delegate(Job j) { return j.Index == complete_WA.JobIndex; })];
                ((DataGridViewProgressCell)row.Cells["Progress_Col"]).Complete = true;

                // All four parts set to 100 draw the bar full, whatever the last progress report
                // showed.
                noSyClasses.nosyProgressValues values = new noSyClasses.nosyProgressValues();
                values.CSSProgress = 100;
                values.FileProgress = 100;
                values.ImageProgress = 100;
                values.ScriptProgress = 100;

                ((DataGridViewProgressCell)row.Cells["Progress_Col"]).Value = values;

                // Added even when Location is empty after a failed fetch; copyDirectories skips
                // empty paths.
                AutoDownloadLocations.Add(complete_WA.Location);
            }

            // loop through the rows to find incomplete ones
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                // A single row not yet Complete means other workers are still running, so the
                // final step waits for the last one.
                if (((DataGridViewProgressCell)row.Cells["Progress_Col"]).Complete == false)
                {
                    finish = false;
                    break;
                }
            }

            //All jobs are done
            if (finish)
            {
                GreenLedOff.Invoke(this, new EventArgs());
                // Emptied once every fetch has ended, so the Cancel button has no worker left to
                // cancel.
                BGWList.Clear();

                //LOOK FOR PATH TO POSSIBLE PSP STORAGE DEVICE:
                List<string> pspDrives;
                // Storage paths are looked up again here, since the device may have been attached
                // or removed during the fetch.
                pspDrives = noSyClasses.noSySettings.GetPspPaths();
                // If auto download is enabled and a potential psp storage unit has been found then start copying
                if ((settings.AutoCopyToPSP == true) & (pspDrives.Count > 0))
                {
                    // Notify is on and the auto list is used; the return skips the fetch-complete
                    // panel, so the copy result panel takes its place.
                    DownloadJob(true, true);
                    return;
                }
                // The toolbar stays in Fetch mode until this panel is closed, because
                // JobsCompleteClosed calls SetTools().
                ucJobsComplete1.ResultMessage = "All fetch jobs are now complete.\nFiles were not downloaded to your PSP storage device.";
                    ShowPanel("JobsComplete");

                }
        }

        private void Download_BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Runs on the UI thread once the copy worker ends.
            OrangeLedOff.Invoke(this, new EventArgs());

            // DoWork always sets this Result and the worker cannot be cancelled, so the cast
            // relies on CopyToPSP not throwing.
            DownloadCompleteWorkerArgs complete_WA = (DownloadCompleteWorkerArgs)args.Result;

            bool notifyFlag = complete_WA.Notify;

            // An empty status means the copy succeeded; only then is the index page generated, and
            // that happens whether or not notify is set.
            string status = complete_WA.Status;
            
                //GENERATE DOWNLOAD PAGE
                if (status == "") GenBookmarkPage();

            //DISPLAY DOWNLOAD COMPLETE MSG
            if (notifyFlag)
            {
                // Each known status code maps to its own message, and default covers any code not
                // listed.
                switch (status)
                {
                    case "":
                        ucDownloadJobs1.ResultMessage = "All files have now been downloaded to your PSP storage device.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "NoPSP":
                        ucDownloadJobs1.ResultMessage = "No PSP storage device was found at the configured location.\nPlease check your USB connection and ensure that your PSP device is in USB Mode.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "NoSpaceLeft":
                        ucDownloadJobs1.ResultMessage = "There was not enough space on your PSP to copy all the requested files. Please clear more space on your memory card and try again.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "CopyError":
                        ucDownloadJobs1.ResultMessage = "An error occurred whilst copying the requested files to your PSP. Please ensure the device is securely connected, is in USB Mode, and that it is connected to a power supply.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "PSPSpaceError":
                        ucDownloadJobs1.ResultMessage = "noSy was unable to determine the space left on your PSP so has terminated the requested download operation.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "DirSizeError":
                        ucDownloadJobs1.ResultMessage = "noSy was unable to determine the space required to download the requested files to your PSP so has terminated the requested download operation.";
                        ShowPanel("DownloadComplete");
                        break;

                    case "DeleteOldError":
                        ucDownloadJobs1.ResultMessage = "An error occurred clearing old noSy downloads from your PSP. Please remove them manually then try again.";
                        ShowPanel("DownloadComplete");
                        break;
                    
                    default:
                        ucDownloadJobs1.ResultMessage = "An error occurred during the download to your PSP storage device. Please ensure the device is securely connected, is in USB Mode, and that it is connected to a power supply.";
                        ShowPanel("DownloadComplete");
                        break;
                }
            }
        
        }



        /// <summary>
        /// Builds index.html in noSyRoot on the device, with one link per folder whose text is the
        /// content of that folder's noSyInfo.noSyInfo (empty if that file is missing or
        /// unreadable). It then saves the three images from the hidden picture boxes beside it and
        /// adds a bookmark entry. An error in the page step shows the message panel and returns
        /// before the bookmark step.
        /// </summary>
        private void GenBookmarkPage()
        {
            // The image names here must match the file names saved from the picture boxes further
            // down.
            string bStrHTML = "<html><body style='margin:0px;'><div style='width:100%;background-color:#000;padding:10px;'><img src=logo.gif />&nbsp;&nbsp;&nbsp;<img src=ts.gif /></div><h1>&nbsp;&nbsp;noSy Bookmarks</h1><ul>";
            //find all files in folder
            try
            {
                // PSPFilepath is joined by plain concatenation, so it must end with a separator:
                // "X:\data\" gives "X:\data\noSyRoot\".
                DirectoryInfo PSProot = new DirectoryInfo(settings.PSPFilepath + "noSyRoot\\");

                DirectoryInfo[] Bookmarkdirs = PSProot.GetDirectories();

                // list all files:
                foreach (DirectoryInfo dir in Bookmarkdirs)        //process each directory in turn.
                {
                    string infostrd = "";
                    try
                    {
                        if (File.Exists(dir.FullName + "\\noSyInfo.noSyInfo"))
                        {
                            //get info from infofile
                            StreamReader sr = File.OpenText(
                            dir.FullName + "\\noSyInfo.noSyInfo");
                            infostrd = sr.ReadToEnd();
                            sr.Close();
                        }
                    }
                    catch { }
                    // The link target is a fixed device path ending in file_1.html inside the
                    // folder, whatever PSPFilepath holds.
                    string HTMLPath = "file:\\PSP\\COMMON\\noSyroot\\" + dir.Name + "\\file_1.html";
                    bStrHTML += "<img src='bullet.gif' align='absmiddle' />&nbsp;&nbsp;<a href=\"" + HTMLPath + "\">" + infostrd + "</a><br/>";
                }  // end of loop
                // The footer carries the local time at which the page was built.
                bStrHTML += "</ul><hr>&nbsp;&nbsp;Page generated by noSy : " + DateTime.Now.ToString() + "</body></html>";

                //save file
                string rootDir = settings.PSPFilepath;
                // The page file is written only after every folder has been listed, so a failure
                // while listing leaves any earlier index.html in place.
                string rootFile = rootDir + "noSyRoot\\index.html";
                StreamWriter mysw = System.IO.File.CreateText(rootFile);
                mysw.Write(bStrHTML);
                mysw.Close();
                // The hidden picture boxes carry these images only so they can be written out here
                // with the names the page refers to.
                this.pictureBox2.Image.Save(Path.Combine(rootDir + "noSyRoot", "ts.gif"));
                this.pictureBox3.Image.Save(Path.Combine(rootDir + "noSyRoot", "logo.gif"));
                this.pictureBox4.Image.Save(Path.Combine(rootDir + "noSyRoot", "bullet.gif"));
            }
            catch (Exception ex)
            {
                ucMessage1.MessageType = ucMessage.MessageTypes.Error;
                ucMessage1.ResultMessage = ex.Message;
                ShowPanel("Message");
                return;
            }
            //generate bookmark file
            try
            {
                //Does the bookmark file exist?
                //build address
                string driveLetter = settings.PSPFilepath.Substring(0, 1);
                // The drive letter is the first character of PSPFilepath, so "F:\..." gives
                // "F:\PSP\SYSTEM\BROWSER\bookmarks.html".
                string PSPFileDir = driveLetter + ":\\PSP\\SYSTEM\\BROWSER\\";
                string FullBookmarkFileAddress = PSPFileDir + "bookmarks.html";
                // Both branches add the same entry; the second creates the file first, and the
                // same path is given as both input and output.
                if (nosyBookmarks.nosyBookmarks.BookmarkFileExists(FullBookmarkFileAddress))
                {

                    nosyBookmarks.nosyBookmarks.AddBookmark(
                        "--- noSy Bookmarks ---",
                        "file:\\PSP\\COMMON\\nOsyRoot\\index.html",
                        FullBookmarkFileAddress,
                        FullBookmarkFileAddress);
                }
                else
                {
                    //create file
                    nosyBookmarks.nosyBookmarks.CreateBookmarkFile(FullBookmarkFileAddress);
                    nosyBookmarks.nosyBookmarks.AddBookmark(
                        "--- noSy Bookmarks ---",
                        "file:\\PSP\\COMMON\\nOsyRoot\\index.html",
                        FullBookmarkFileAddress,
                        FullBookmarkFileAddress);
                }
            }
            catch (Exception ex)
            {
                ucMessage1.MessageType = ucMessage.MessageTypes.Error;
                ucMessage1.ResultMessage = ex.Message;
                ShowPanel("Message");
            }
            
        }

        /// <summary>
        /// Runs on the download worker's thread and returns "" on success or one status code.
        /// </summary>
        public string CopyToPSP(noSySettings settings, BackgroundWorker worker, DoWorkEventArgs e, List<string> jobList)
        {
            string status = ""; 
            //try to locate PSP filepath
            if (System.IO.Directory.Exists(settings.PSPFilepath))
            {
                //That exists so prepair for copying
                DirectoryInfo source = new DirectoryInfo(settings.PcFilepath);
                // All copied folders go under noSyRoot on the device, the same folder
                // GenBookmarkPage lists.
                DirectoryInfo target = new DirectoryInfo(settings.PSPFilepath + "noSyRoot\\");

                // check space available
                // copy it all
                status =  copyDirectories(source, target, worker, e, jobList);
            }
            else
            {
                status = "NoPSP";
            }
            return status;
        }

        /// <summary>
        /// First deletes each subfolder of the target and then the target itself, reporting a
        /// falling percent. It then recreates the target, and for each job folder checks its
        /// recursive size against the drive's free space before copying that folder's top-level
        /// files. It returns the first error code met, or "".
        /// </summary>
        private string copyDirectories(DirectoryInfo srcPath,DirectoryInfo destPath, BackgroundWorker worker, DoWorkEventArgs e, List<string> jobList)
        {
            DirectoryInfo[] dirs = srcPath.GetDirectories();
            // Counts are doubles so the ratio below divides as a fraction, not as integers.
            double jobCount = jobList.Count;
            double currentJob = 0;

            //deleting files
            DirectoryInfo[] currentDirs;
            if (destPath.Exists)
            {
                currentDirs = destPath.GetDirectories();
                if (currentDirs.Length > 0)
                {
                    //find out how many folders
                    float totdirs = destPath.GetDirectories().GetUpperBound(0) + 1;
                    // With 4 folders the step is 25, so reports read 100, 75, 50, 25, each sent
                    // before its deletion.
                    float incBy = 100 / totdirs;
                    float currentPercent = 100;

                    // The recursive delete of the target at the end of the try makes this check
                    // false, so the loop normally runs once; any exception returns DeleteOldError.
                    while (Directory.Exists(destPath.ToString()))
                    {
                        try
                        {

                            foreach (DirectoryInfo dir in destPath.GetDirectories())
                            {
                                worker.ReportProgress(0,new DownloadProgressReport(Convert.ToInt32(currentPercent),0,"Removing old files from PSP device, please wait..."));
                                Directory.Delete(dir.FullName, true);
                                currentPercent = currentPercent - incBy;
                                
                            }
                            Directory.Delete(destPath.ToString(), true);
                        }
                        catch
                        {

                            return "DeleteOldError";
                        }
                    }
                }
            }
            // Reached whether or not old files existed, and the target is recreated empty before
            // copying.
            worker.ReportProgress(0, new DownloadProgressReport(0, 0, "All old files removed from PSP device."));
            Directory.CreateDirectory(destPath.ToString());


            //now download everything
            foreach (string path in jobList)
            {
                // Empty paths, left by failed fetches, are skipped and do not advance currentJob.
                if (path != "")
                {
                    DirectoryInfo subsrc = new DirectoryInfo(path);
                    currentJob++;
                    // jobCount counts every entry, including empty ones. With 3 paths all valid
                    // the values are 33, 67 and 100; if one of the three is empty, the top value
                    // is 67.
                    int val = Convert.ToInt32((currentJob / jobCount) * 100);
                    // The percent argument is always 0; the real values travel in the
                    // DownloadProgressReport.
                    worker.ReportProgress(0, new DownloadProgressReport(val, 0, System.IO.Path.Combine(destPath.FullName, subsrc.Name)));
                    // determine size of files. Error if not enough space
                    
                    DirectoryInfo subdst = new DirectoryInfo(System.IO.Path.Combine(destPath.FullName, subsrc.Name));
                    


                    try
                    {
                        // Reset for each job, so the size checked is only this folder's, including
                        // subfolders.
                        totsize = 0;
                        GetDirSize(subsrc.FullName);
                        // A result of -1 means GetDirSize found the folder missing or hit an error
                        // it catches.
                        if (totsize < 0) return "DirSizeError";
                    }
                    catch
                    {
                        return "DirSizeError";
                    }
                    // get the disk space
                    long freespace =0;
                    try
                    {
                         // The first character of the destination path is taken as the drive
                         // letter for the free-space query.
                         freespace = GetDiskSpace(subdst.ToString().Substring(0,1));
                         
                    }
                    catch
                    {
                        return "PSPSpaceError";
                    }

                    // The check is strict and made per folder against the current free space, so
                    // one folder that does not fit stops the copy with earlier folders already
                    // copied.
                    if (totsize < freespace)
                    {
                        
                        // copy
                        try
                        {
                            // The target was recreated empty above, so each job folder is normally
                            // created here.
                            if (!subdst.Exists)
                            {
                                //manual copy
                                subdst.Create();
                            }

                            FileInfo[] files = subsrc.GetFiles();
                            double currentFile = 0;
                            // With zero files the loop does not run, so the division below is
                            // never reached with a zero count.
                            double totalFiles = files.GetLength(0);

                            foreach (FileInfo file in files)
                            {
                                currentFile++;
                                // The file percent is file n of the total; 2 of 4 files gives 50.
                                worker.ReportProgress(0, new DownloadProgressReport(val,Convert.ToInt32((currentFile / totalFiles) * 100), System.IO.Path.Combine(subdst.FullName, file.Name)));
                                // The overwrite flag replaces a file of the same name instead of
                                // throwing.
                                file.CopyTo(System.IO.Path.Combine(subdst.FullName, file.Name), true);
                            }

                        }
                        catch
                        {
                            return "CopyError";
                        }

                    }
                    else
                    {
                        return "NoSpaceLeft";
                    }
                }
            }

            return "";


        }

        /// <summary>
        /// Reads FreeSpace for one logical disk through the System.Management query; any exception
        /// reaches the caller, which returns PSPSpaceError.
        /// </summary>
        private long GetDiskSpace(string driveletter)
        {
            // An input "E" builds the path win32_logicaldisk.deviceid="e:".
            using (ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + driveletter.ToLower() + ":\""))
            {
                disk.Get();
                // The property comes back boxed as ulong, so it is unboxed as ulong before the
                // cast to long.
                ulong size = (ulong)disk["FreeSpace"];
                return (long)size;
            }
        }

        

        /// <summary>
        /// Adds every file length under path into the shared totsize, recursing into subfolders,
        /// and sets -1 where a folder is missing or access is not allowed or not supported.
        /// </summary>
        private void GetDirSize(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {

                    // Only this call returns early; a caller higher in the recursion carries on
                    // with its other folders.
                    totsize=-1;
                    return;
                }
                try
                {
                    string[] files = Directory.GetFiles(path);
                    for (int i = 0; i < files.Length; i++)
                    {

                        // get file size first
                        if (File.Exists(files[i]))
                        {
                            // The File.Exists check skips entries removed between listing and
                            // reading, so they add nothing to the total.
                            FileInfo fileInfo = new FileInfo(files[i]);
                            totsize = totsize + fileInfo.Length;
                        }

                    }
                }
                catch (NotSupportedException)
                {
                    totsize = -1;
                    return;
                }

                try
                {
                    string[] dirs = Directory.GetDirectories(path);
                    //recursive
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        // RESURSIVE
                        GetDirSize(dirs[i]);
                    }
                }
                catch (NotSupportedException)
                {
                    totsize = -1;
                    return;
                }
            }

            catch (UnauthorizedAccessException)
            {
                totsize = -1;
            }

        }


        /// <summary>
        /// Runs on the UI thread for each fetch report and writes it to the matching row.
        /// </summary>
        private void Fetch_BGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            GreenLedToggle.Invoke(this, new EventArgs());

            noSyFetch.nosyFetch.ProgressReport progressReport = (noSyFetch.nosyFetch.ProgressReport)e.UserState;
                try
                {
                    // Exceptions are swallowed, for example when the job's row was removed and no
                    // row matches its id.
                    SetProgress(progressReport.JobIndex, progressReport.ProgressMessage, progressReport.Files.ToString(), progressReport.FileProgress, progressReport.ImageProgress, progressReport.CssProgress, progressReport.ScriptProgress);
                }
                catch { }
            
        }

        /// <summary>
        /// Fills the download progress panel: progress1 is the share of jobs done, progress2 the
        /// share of files in the current folder.
        /// </summary>
        private void Download_BGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OrangeLedToggle.Invoke(this, new EventArgs());
            DownloadProgressReport progressReport = (DownloadProgressReport)e.UserState;
            // DirectoriesPercent also carries the falling percent reported while old folders are
            // deleted.
            ucDownloadProgress1.progress1 = progressReport.DirectoriesPercent;
            ucDownloadProgress1.progress2 = progressReport.FilesPercent;
            ucDownloadProgress1.statusMessage = progressReport.StatusMessage;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It takes the row before fetching, runs the fetch, and on
        /// any exception shows the message through Invoke on the window's thread. It then either
        /// marks the row cancelled or returns the job id and output folder.
        /// </summary>
        private void Fetch_BGW_DoWork(object sender, DoWorkEventArgs e)
        {

            // get the WorkerArgs
            Job thisJob = ((FetchWorkerArgs)e.Argument).WA_job;
            // Copies this worker's settings into the shared field that the completion handler
            // reads later.
            this.settings = ((FetchWorkerArgs)e.Argument).WA_settings;

            int jobIndex = thisJob.Index;

            // The row is taken now, so the cancelled branch can mark it Complete without searching
            // again.
            DataGridViewRow row = this.dataGridView1.Rows[JobSheet.IndexOf(thisJob)];
            // call method to do job
            BackgroundWorker worker = sender as BackgroundWorker;
            // The first report sets the status text and zeroes the bar before any fetch work
            // starts.
            worker.ReportProgress(0, new noSyFetch.nosyFetch.ProgressReport(jobIndex, "Starting Fetch", 0, 0, 0, 0, 0));
            noSyFetch.nosyFetch fetch = new noSyFetch.nosyFetch();

            // Stays empty when Fetch throws, which later shows as "Fetch Failed" and adds an empty
            // copy path.
            string location ="";

            try
            { location = fetch.Fetch(thisJob, this.settings, worker, e); }
            catch (IOException)
            {
                // the message panel is set and shown on the window's thread
                this.Invoke((MethodInvoker)delegate
                {
                    ucMessage1.MessageType = ucMessage.MessageTypes.Error;
                    ucMessage1.ResultMessage = "An IO error has occurred. \n\nHelp : Please ensure that no other applications are using any previously fetched files.";
                    ShowPanel("Message");
                });
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ucMessage1.MessageType = ucMessage.MessageTypes.Error;
                    ucMessage1.ResultMessage = ex.Message;
                    ShowPanel("Message");
                });
            }

            // Checked only after Fetch returns or throws, so a cancel request takes effect once
            // the fetch stops.
            if (worker.CancellationPending == true)
            {
                // Files -1 leaves the Files column as it was, and the four 100 values fill the
                // bar.
                worker.ReportProgress(0, new noSyFetch.nosyFetch.ProgressReport(jobIndex, "Job Cancelled", -1, 100, 100, 100, 100));
                ((DataGridViewProgressCell)row.Cells["Progress_Col"]).Complete = true;
                // Setting e.Cancel makes args.Cancelled true, so the completion handler skips
                // reading Result; the row was marked Complete just above, so the batch can still
                // finish.
                e.Cancel = true;
            }
            else
            {
                FetchCompleteWorkerArgs return_WA = new FetchCompleteWorkerArgs();
                return_WA.JobIndex = jobIndex;
                return_WA.Location = location;
                e.Result = return_WA;
                // The status text depends only on whether a location came back.
                worker.ReportProgress(0, new noSyFetch.nosyFetch.ProgressReport(jobIndex, location == "" ? "Fetch Failed" : "Fetch Complete", -1, 100,100,100,100));
            }
        }

        /// <summary>
        /// Runs the whole copy on the worker thread and passes the status and the notify flag back
        /// through e.Result.
        /// </summary>
        private void Download_BGW_DoWork(object sender, DoWorkEventArgs e)
        {
            this.settings = ((DownloadWorkerArgs)e.Argument).WA_settings;
            bool notifyOnComplete = ((DownloadWorkerArgs)e.Argument).WA_notify;
            List<string> jobList = ((DownloadWorkerArgs)e.Argument).WA_jobList;

            BackgroundWorker worker = sender as BackgroundWorker;
            
            // settings here is the field just assigned above, handed in as a parameter.
            string status = CopyToPSP(settings, worker, e, jobList);

            DownloadCompleteWorkerArgs return_WA = new DownloadCompleteWorkerArgs();
            return_WA.Notify = notifyOnComplete;
            return_WA.Status = status;
            e.Result = return_WA;

        }

        /// <summary>
        /// Finds the row whose hidden Index_Col equals the job id; if none matches, rowidx stays -1
        /// and the indexer throws, which Fetch_BGW_ProgressChanged swallows.
        /// </summary>
        public void SetProgress(int jobIndex, string progressMessage, string files, int fileProgress, int imageProgress, int cssProgress, int scriptProgress)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                int rowidx = -1;
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    if ((System.Convert.ToInt32(row.Cells["Index_Col"].Value) == jobIndex))
                    {
                        rowidx = row.Index;
                        break;
                    }
                }

                this.dataGridView1.Rows[rowidx].Cells["Status_Col"].Value = progressMessage;
                // The string "-1" is what a files count of -1 becomes, and it leaves the column as
                // it was.
                if (files != "-1") { this.dataGridView1.Rows[rowidx].Cells["Files_Col"].Value = files; }
                
                noSyClasses.nosyProgressValues values = new noSyClasses.nosyProgressValues();
                values.FileProgress = fileProgress;
                values.ImageProgress = imageProgress;
                values.CSSProgress = cssProgress;
                values.ScriptProgress = scriptProgress;

                this.dataGridView1.Rows[rowidx].Cells["Progress_Col"].Value = values;

                
            }
        }


        #endregion

        #region job methods

        //Add job
        public void AddStartPoint(string title, string url, int maxDepth)
        {
            //create an id for the job
            int id = this.nextJobId++;

            //create new row with columns
            this.dataGridView1.ColumnCount = 6;
            // The six values fill id, title, URL, an empty status, 0 files and 0 progress,
            // matching the six designer columns in order.
            object[] row = new object[] { id, title, url, "", 0, 0 };

            //add row to datagrid
            this.dataGridView1.Rows.Add(row);

            // Added right after the grid row, so the job takes the same index as its row.
            this.JobSheet.Add(new Job(id, title, url, maxDepth));

            //Set tools
            this.SetTools();
            //Hide Panel
            HidePanel("AddJob");
        }

        /// <summary>
        /// The empty mode sets buttons from whether any rows exist.
        /// </summary>
        public void SetTools()
        {
            SetTools("");
        }

        /// <summary>
        /// An empty mode enables buttons from the row count; the listed busy modes disable all
        /// buttons; Fetch then turns Cancel back on. Any other string changes nothing.
        /// </summary>
        public void SetTools(string Mode)
        {
            //default view or add view
            if (Mode == "")
            {
                //Check if there are any jobs
                bool jobsExist;
                // Whether rows exist decides Edit, Remove, Fetch and Save; Add, Download and Load
                // stay on regardless.
                if (this.dataGridView1.Rows.Count == 0)
                {
                    //there are no jobs
                    jobsExist = false;
                }
                else
                {
                    jobsExist = true;
                }

                toolStripButton1.Enabled = true;
                toolStripButton2.Enabled = jobsExist;
                toolStripButton3.Enabled = jobsExist;
                toolStripButton4.Enabled = jobsExist;
                toolStripButton5.Enabled = true;
                toolStripButton6.Enabled = jobsExist;
                toolStripButton7.Enabled = true;
                toolStripButton8.Enabled = false;

            }

            // The single | evaluates every comparison, but the result is the same as with ||.
            if ((Mode == "Add") | (Mode == "Edit") | (Mode == "Remove") | (Mode == "Fetch") | (Mode == "Download") | (Mode == "Load") | (Mode == "Save"))
            {
                toolStripButton1.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripButton4.Enabled = false;
                toolStripButton5.Enabled = false;
                toolStripButton6.Enabled = false;
                toolStripButton7.Enabled = false;
                toolStripButton8.Enabled = false;
            }
            //fetch start - change cancel mode
            if (Mode == "Fetch")
            {
                // Runs after the block above, so in Fetch mode Cancel is the only button enabled.
                toolStripButton8.Enabled = true;
            }
        }

        //Remove job
        public void RemoveStartPoint()
        {
            //get the index
            int index = this.dataGridView1.SelectedRows[0].Index;

            //remove it from the rows
            this.dataGridView1.Rows.RemoveAt(index);
            // Removing the same index from both keeps them aligned; remaining ids are not
            // renumbered, so removing id 1 from ids 0, 1, 2 leaves ids 0 and 2 at rows 0 and 1.
            JobSheet.RemoveAt(index);

            //disable buttons if no rows left
            if (this.dataGridView1.Rows.Count == 0)
            {
                // JobRemoved calls SetTools() right afterwards, which sets these buttons again
                // from the row count.
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = false;
                toolStripButton4.Enabled = false;
            }

            //Hide Panel
            HidePanel("RemoveJob");
        }

        //Edit job
        public void EditStartPoint(string title, string url, int maxDepth)
        {
            //the ui has alread ensured valid inforamtion
            this.dataGridView1.SelectedRows[0].Cells["Title_Col"].Value = title;
            this.dataGridView1.SelectedRows[0].Cells["URL_Col"].Value = url;

            // MaxDepth is kept only in the Job, since the grid has no column for it.
            JobSheet[this.dataGridView1.SelectedRows[0].Index].Title = title;
            JobSheet[this.dataGridView1.SelectedRows[0].Index].URL = url;
            JobSheet[this.dataGridView1.SelectedRows[0].Index].MaxDepth = maxDepth;
            //Hide Panel
            HidePanel("EditJob");
        }


        #endregion

        #region Child Panel Handling
        /// <summary>
        /// Hides the panels that would clash, then shows the requested one, with layout suspended
        /// so all of it is laid out once; an unknown name changes nothing.
        /// </summary>
        private void ShowPanel(string panelName)
        {
            // HidePanel suspends and resumes layout again inside this block, and the outer
            // ResumeLayout does the final layout.
            this.SuspendLayout();
            switch (panelName)
            {
                case "AddJob":
                    HidePanel("RemoveJob");
                    HidePanel("EditJob");
                    ucAddJob1.Show();
                    break;
                case "EditJob":
                    HidePanel("RemoveJob");
                    HidePanel("AddJob");
                    ucEditJob1.Show();
                    break;
                case "RemoveJob":
                    HidePanel("AddJob");
                    HidePanel("EditJob");
                    ucRemoveJob1.Show();
                    break;
                case "JobsComplete":
                    // The completion panel replaces the download progress panel.
                    HidePanel("DownloadProgress");
                    ucJobsComplete1.Show();
                    break;
                case "Download":
                    HidePanel("AddJob");
                    HidePanel("EditJob");
                    HidePanel("RemoveJob");
                    HidePanel("JobsComplete");
                    HidePanel("DownloadComplete");
                    ucDownload1.Show();
                    break;
                case "DownloadComplete":
                    HidePanel("Download");
                    HidePanel("DownloadProgress");
                    ucDownloadJobs1.Show();
                    break;
                case "DownloadProgress":
                    HidePanel("Download");
                    ucDownloadProgress1.Show();
                    break;
                case "Message":
                    HidePanel("Download");
                    HidePanel("DownloadProgress");
                    HidePanel("AddJob");
                    HidePanel("EditJob");
                    HidePanel("RemoveJob");
                    HidePanel("JobsComplete");
                    HidePanel("DownloadComplete");
                    ucMessage1.Show();
                    break;
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Public so Scheduler_Go can close panels before an unattended run; an unknown name
        /// changes nothing.
        /// </summary>
        public void HidePanel(string panelName)
        {
            this.SuspendLayout();
            switch (panelName)
            {
                case "AddJob":
                    ucAddJob1.Hide();
                    break;
                case "EditJob":
                    ucEditJob1.Hide();
                    break;
                case "RemoveJob":
                    ucRemoveJob1.Hide();
                    break;
                case "JobsComplete":
                    ucJobsComplete1.Hide();
                    break;
                case "Download":
                    ucDownload1.Hide();
                    break;
                case "DownloadComplete":
                    ucDownloadJobs1.Hide();
                    break;
                case "DownloadProgress":
                    ucDownloadProgress1.Hide();
                    break;
                case "Message":
                    ucMessage1.Hide();
                    break;
            }
            this.ResumeLayout(true);
        }

        //EVENT HANDLER -CANCEL ADD JOB
        private void JobAddCancelled(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("AddJob");
        }

        //EVENT HANDLER -CANCEL EDIT JOB
        private void JobEditCancelled(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("EditJob");
        }

        //EVENT HANDLER -CANCEL REMOVE JOB
        private void JobRemoveCancelled(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("RemoveJob");
        }

        //EVENT HANDLER JOBS COMPLETE MSG
        private void JobsCompleteClosed(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("JobsComplete");
        }

        /// <summary>
        /// Restores the toolbar after an error message, including one shown during a fetch or copy.
        /// </summary>
        private void MessageClosed(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("Message");
        }

        
        //EVENT HANDLER DOWNLOAD COMPLETE MSG
        private void DownloadJobsCompleteClosed(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("DownloadComplete");
        }

        //EVENT HANDLER CANCEL DOWNLOAD
        private void CancelDownloadJob(object sender, EventArgs e)
        {
            //set the tools according to current state
            SetTools();

            //Hide Panel
            HidePanel("Download");
        }

        /// <summary>
        /// Raised from the download page, so the user's selected jobs are copied and the result is
        /// shown.
        /// </summary>
        private void DownloadJob(object sender, EventArgs e)
        {
            // The first flag asks for the result panel; the second picks the user's selection over
            // the auto list.
            DownloadJob(true, false);
        }

        /// <summary>
        /// Resets both bars, shows the progress panel and locks the toolbar, repaints so this shows
        /// before the worker starts, then starts the copy with the chosen list. The toolbar stays
        /// locked until the result panel is closed.
        /// </summary>
        private void DownloadJob(bool notifyOnComplete, bool useAutoDownloadList)
        {
            ucDownload1.DisableButtons();
            ucDownloadProgress1.progress1 = 0;
            ucDownloadProgress1.progress2 = 0;
            ShowPanel("DownloadProgress");
            //set the tools according to current state
            SetTools("Download");

            //repaint the UI
            this.Refresh();
            List<string> jobList = new List<string>();

            if (!useAutoDownloadList)
            {
                // The selection held by the download page.
                jobList = ucDownload1.jobList;
            }
            else
            {
                // The field's own list object is passed on, not a copy, so a Fetch started during
                // the copy would clear it.
                jobList = AutoDownloadLocations;
            }

                // The copy runs on a new worker; this method returns at once.
                StartDownload(notifyOnComplete,jobList);
        }
        #endregion



        #endregion
    }
}
