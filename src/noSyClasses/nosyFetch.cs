/*
 * Crawls a web site from a start URL into a new numbered folder and rewrites the saved pages so
 * that links, images, stylesheets and scripts point at local copies. Fetch drives the run:
 * GetBranch recursively downloads same-domain pages and records every page, image, stylesheet and
 * script URL in four dictionaries that map an absolute URL to a numeric id. GetCSS, GetScripts and
 * GetImages then download the recorded assets, and Remap reopens each saved page and replaces the
 * original references with id-based file names. The dictionaries, id counters, file count and root
 * URL are instance fields that are never cleared, so they build up over the life of an instance;
 * only the choice of folder is shared between instances, through a static lock. Progress goes out
 * through BackgroundWorker.ReportProgress as ProgressReport objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using noSyClasses;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace noSyFetch
{
    /// <summary>
    /// nosy Fetch will attempt to fetch the web page at url.
    /// It will follow the links on the returned pages to fetch offline copies
    /// of up to a maximum depth as specified in maxRecurseLevel.
    /// The fetched pages will be stored in a numbered folder below the offline root as HTML files
    /// named by a numeric id. The resulting fetched pages will be offline viewable
    /// and the links of dowloaded pages will refer to downloaded copies where available on the local machine.
    /// Links referring to pages outside of domain will have javascript that fires an alert instead of the original link
    /// to avoid accidentally fetching to the internet.
    /// Links trying to navigate deeper than maxRecurseLevel will have javascript that fires an alert instead of the original link 
    /// to avoid accidentally fetching to the internet.
    /// </summary>
    public class nosyFetch
    {
        /// <summary>
        /// Id counters, one per kind of resource. Each is incremented before it is returned, so the
        /// first id handed out is 1 and numbering never restarts.
        /// </summary>
        private int _masterPageId;
        private int _masterImageId;
        private int _masterCSSId;
        private int _masterScriptId;
        /// <summary>
        /// Count of files written so far. GetBranch, readFile and readCSSFile increment it only
        /// after a successful write, and every progress report carries it.
        /// </summary>
        private int _fileCount;

        /// <summary>
        /// Maps each absolute page URL to its id, stored as text. A saved page is named prefix_file
        /// + id + ".html". Off-domain links also get an entry and an id but no file, which is how
        /// RemapLinks later recognises them.
        /// </summary>
        private Dictionary<string, string> masterUrlStore = new Dictionary<string, string>();
        /// <summary>
        /// Same URL-to-id scheme for assets. The local file is prefix + id + the extension taken
        /// from the URL, for example image_3.png or css_2.css.
        /// </summary>
        private Dictionary<string, string> masterImageStore = new Dictionary<string, string>();
        private Dictionary<string, string> masterCSSStore = new Dictionary<string, string>();
        private Dictionary<string, string> masterScriptStore = new Dictionary<string, string>();

        /// <summary>
        /// Replaced in Fetch by the job's MaxDepth. The start page is level 1, and links are
        /// followed only from levels below this value. With 2, the start page and the pages it
        /// links to are saved, but links on those pages are not followed.
        /// </summary>
        private int maxRecurseLevel = 2;

        /// <summary>
        /// Text put in place of a page link: the first when the target was never stored, the second
        /// when the target is stored but off-domain.
        /// </summary>
        private string noPageLink = "javascript:alert('noSy : maximum level of fetch reached.');";
        private string outwithDomainLink = "javascript:alert('noSy : link leads offsite.');";

        /// <summary>
        /// Each kind of resource has its own id counter, so these prefixes keep image_3, css_3 and
        /// script_3 from clashing in the same folder.
        /// </summary>
        private string prefix_css = "css_";
        private string prefix_cssobj = "cssobj_";
        private string prefix_image = "image_";
        private string prefix_script = "script_";
        private string prefix_file = "file_";

        private string noImageLink = "";
        private string noScriptLink = "";
        private string noCSSLink = "";

        private string origRootUrl = "";
        /// <summary>
        /// Job folder names are formed by appending the folder number straight onto this string, so
        /// whether it ends in a separator decides if the numbered folders land inside it or next to
        /// it.
        /// </summary>
        private string offlineRoot;

        private int progressPercent;

        private bool useProxy;
        private string proxyAddress;
        private int proxyPort;

        private int _id;

        /// <summary>
        /// Static, so folder selection is serialised across every instance rather than only within
        /// one.
        /// </summary>
        private static object rootLock = new object();

        public nosyFetch()
        {

        }

        /// <summary>
        /// Payload passed as the userState of ReportProgress. Each download phase reports its
        /// component from 0 to 50 and each remap phase from 50 to 100. Callers pass -1 in the
        /// fields a step does not update.
        /// </summary>
        public class ProgressReport
        {
            private int _jobIndex;
            private string _progressMessage;

            private int _files;

            private int _fileProgress;

            private int _imageProgress;

            private int _cssProgress;

            private int _scriptProgress;

            public ProgressReport(int jobIndex, string progressMessage, int files, int fileProgress, int imageProgress, int cssProgress, int scriptProgress)
            {
                _jobIndex = jobIndex;
                _progressMessage = progressMessage;

                _files = files;
                _fileProgress = fileProgress;
                _imageProgress = imageProgress;
                _cssProgress = cssProgress;
                _scriptProgress = scriptProgress;
            }

            public int JobIndex
            {
                get { return _jobIndex; }
                set { _jobIndex = value; }
            }

            public string ProgressMessage
            {
                get { return _progressMessage; }
                set { _progressMessage = value; }
            }

            public int Files
            {
                get { return _files; }
                set { _files = value; }
            }


            public int FileProgress
            {
                get { return _fileProgress; }
                set { _fileProgress = value; }
            }

            public int ImageProgress
            {
                get { return _imageProgress; }
                set { _imageProgress = value; }
            }

            public int CssProgress
            {
                get { return _cssProgress; }
                set { _cssProgress = value; }
            }

            public int ScriptProgress
            {
                get { return _scriptProgress; }
                set { _scriptProgress = value; }
            }
        }

        public int FetchId
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Returns, as text, the lowest positive number whose folder does not exist yet. If folders
        /// 1 and 2 exist, it returns "3". The caller holds rootLock and creates the folder before
        /// releasing it, so two jobs cannot be handed the same number.
        /// </summary>
        private string GetNextRoot()
        {
            int count = 1;

            while (Directory.Exists(offlineRoot + count.ToString()))
            {
                count++;
            }
            return count.ToString();
        }

        /// <summary>
        /// Fetches the page of 'thisJob', and all linked pages upto its maximum depth, below the offline root folder.
        /// Returns the folder the pages were stored in, or an empty string if a cancelled job's folder could not be removed.
        /// </summary>
        public string Fetch(Job thisJob, noSySettings settings, BackgroundWorker worker, DoWorkEventArgs e)
        {
            string rootDir = "";
            string result = "";

            // Copied into fields because the helper methods read the path, depth and proxy
            // settings from here instead of taking parameters.
            offlineRoot = settings.PcFilepath;
            maxRecurseLevel = thisJob.MaxDepth;
            useProxy = settings.UseProxy;
            proxyAddress = settings.ProxyAddress;
            proxyPort = settings.ProxyPort;
            // jobs fetched together must not pick the same folder
            lock (rootLock)
            {
                // GetNextRoot only returns a number whose folder is missing, so the first branch
                // is the usual path. The else branch deletes a folder that is nonetheless there,
                // repeating until it is gone, and recreates it empty.
                rootDir = GetNextRoot();
                if (!Directory.Exists(offlineRoot + rootDir))
                {
                    Directory.CreateDirectory(offlineRoot + rootDir);
                }
                else
                {
                    while (Directory.Exists(offlineRoot + rootDir))
                    {
                        try
                        {
                            Directory.Delete(offlineRoot + rootDir, true);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the delete propagates out of Fetch, so no folder
                            // is created for the job.
                            throw ex;
                        }
                    }
                    Directory.CreateDirectory(offlineRoot + rootDir);
                }
            }

            // The job folder path is the return value, even when the job is later cancelled and
            // the folder removed.
            result = offlineRoot + rootDir;
            // Must be set before GetBranch, because every same-domain test during the crawl
            // compares against it.
            origRootUrl = GetRootUrl(thisJob.URL);
            // The start URL is passed as its own parent. It is already absolute, so FixUrl returns
            // it unchanged, and the crawl begins at level 1.
            GetBranch(thisJob.Index, thisJob.URL, thisJob.URL, rootDir, 1, worker, e);
            // The asset stores are complete only after the crawl, so downloading happens here in
            // the order stylesheets, scripts, images. The store keys are already absolute, so the
            // base URL passed in does not change them.
            GetCSS(offlineRoot, rootDir, thisJob.Index, thisJob.URL, worker, e);
            GetScripts(offlineRoot, rootDir, thisJob.Index, worker, e);
     
            if (settings.GetImages == true)
            {
                GetImages(offlineRoot, rootDir, thisJob.Index, worker, origRootUrl, e);

                if (settings.OptImages == true)
                {
                    OptimiseImages(offlineRoot, rootDir);
                }
            }
            else
            {
                // No images means nothing to download, so set the percentage complete to 100 for that job component
                worker.ReportProgress(0, new ProgressReport(thisJob.Index, "", -1, -1, 100, -1, -1));
            }
            
            
            // Remapping and the info file are skipped once cancellation is requested. The info
            // file holds the job title followed by the local date and time.
            if (worker.CancellationPending == false)
            {
                Remap(rootDir, thisJob.Index, worker, e);
                string infoText = thisJob.Title + " at " + DateTime.Now;
                StreamWriter infoFile = File.CreateText(offlineRoot + rootDir + "\\noSyInfo.noSyInfo");
                infoFile.Write(infoText);
                infoFile.Close();
            }
            // Checked again because cancellation can arrive while Remap runs. The folder is then
            // deleted, and if deletion throws, the method returns "" without setting e.Cancel.
            if (worker.CancellationPending == true)
            {
                worker.ReportProgress(0, new ProgressReport(thisJob.Index, "Job Cancelled", 0, 100, 100, 100, 100));
                while (Directory.Exists(offlineRoot + rootDir))
                {
                    try
                    {
                        Directory.Delete(offlineRoot + rootDir, true);
                    }
                    catch
                    {
                        return "";
                    }
                }
                // Tells the BackgroundWorker that the run ended through cancellation.
                e.Cancel = true;
            }
            return result;
        }

        /// <summary>
        /// Depth-first crawl. The page is downloaded before the store check, and only the first
        /// visit to a URL is saved, scanned and followed; later visits download and discard the
        /// page. Asset links are resolved against this page's URL before they are stored, so the
        /// stores hold absolute URLs that match the lookups made during remapping.
        /// </summary>
        private void GetBranch(int jobIndex, string url, string parentPath, string rootDir, int recurseLevel, BackgroundWorker worker, DoWorkEventArgs e)
        {
            url = FixUrl(parentPath, url);
            parentPath = null;
            // On any failure readHtmlPage returns a short error page, so the URL is still saved
            // and numbered, but it yields no further links or assets.
            string pageData = readHtmlPage(url);

            if (!masterUrlStore.ContainsKey(url))
            {
                // storeUrl assigns the id here, so the start page of a fresh instance becomes
                // file_1.html.
                StreamWriter pageWriter = File.CreateText(offlineRoot + rootDir + "/" + prefix_file + storeUrl(url) + ".html");
                _fileCount++;
                pageWriter.Write(pageData);
                pageWriter.Close();
                worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Files", _fileCount, -1, -1, -1, -1));

                IList<string> pageLinks = findLinks(pageData);
                List<string> pageImages = findImages(pageData);
                List<string> pageCss = findCSS(pageData);
                List<string> pageScripts = findScripts(pageData);

                storeImages(pageImages, url);
                storeCSS(pageCss, url);
                storeScripts(pageScripts, url);
                pageData = null;

                // At the deepest level no links are stored, so links on those pages stay unknown
                // to masterUrlStore and RemapLinks replaces them with noPageLink.
                if (recurseLevel < maxRecurseLevel)
                {
                    int count = 0;
                    foreach (string furtherUrl in pageLinks)
                    {
                        count++;
                        // After cancellation the loop keeps running but only sets e.Cancel, so the
                        // remaining links are skipped without being stored.
                        if (worker.CancellationPending == true)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The raw link is handed on, and the child call resolves it against
                            // this page's URL through its parentPath argument.
                            if (GetRootUrl(FixUrl(url, furtherUrl)) == origRootUrl)
                            {
                                GetBranch(jobIndex, furtherUrl, url, rootDir, recurseLevel + 1, worker, e);
                            }
                            else
                            {
                                // An off-domain link gets an id but no file. DoRemap later finds
                                // the id, sees sameDomain is false, and swaps the link for
                                // outwithDomainLink.
                                storeUrl(FixUrl(url, furtherUrl));
                            }

                            // Only the start page's loop reports, as the share of its links
                            // handled, scaled to 0–50. After 3 of 12 links: 0.25 × 50 = 12.5,
                            // which Convert.ToInt32 rounds to the even value 12.
                            if (recurseLevel == 1)
                            {
                                worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Files", -1, Convert.ToInt32(((float)count / (float)pageLinks.Count) * 50), -1, -1, -1));
                            }
                        }
                    }
                }
                // Reports the full 50 even when the start page had no links or the depth is 1 and
                // the loop never ran.
                if (recurseLevel == 1)
                {
                    worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Files", -1, 50, -1, -1, -1));
                }
                pageLinks = null;

                url = null;
            }

        }

        /// <summary>
        /// Downloads each stored image and reports progress from 0 to 50. The closing report sends
        /// 50 even when the store is empty or the job is cancelled, and an empty store skips the
        /// loop, so the division never sees a zero count.
        /// </summary>
        private void GetImages(string offlineRoot, string rootDir, int jobIndex, BackgroundWorker worker, string url, DoWorkEventArgs e)
        {
            int count = 0;
            if (worker.CancellationPending == false)
            {
                foreach (KeyValuePair<string, string> kvPair in masterImageStore)
                {
                    if (worker.CancellationPending == false)
                    {
                        // Keys are absolute, so FixUrl returns http and https keys unchanged.
                        // readFile swallows every failure, so a missing image simply produces no
                        // file.
                        readFile(FixUrl(url, kvPair.Key), kvPair.Value, offlineRoot, rootDir, prefix_image);
                        count++;
                        worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Images", _fileCount, -1, Convert.ToInt32(((float)count / (float)masterImageStore.Count) * 50), -1, -1));
                    }
                }
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Images", _fileCount, -1, 50, -1, -1));
        }

        /// <summary>
        /// Scales each fetched image that is larger than the PSP's screen down to fit within it,
        /// keeping its proportions, and saves it back under the same name and in the same format.
        /// </summary>
        private void OptimiseImages(string offlineRoot, string rootDir)
        {
            foreach (KeyValuePair<string, string> kvPair in masterImageStore)
            {
                // Rebuilds the name that readFile gave the image: the text from the last dot of
                // the absolute URL becomes the extension, so ".../a/logo.png" with id 5 becomes
                // image_5.png. A URL with no dot makes Substring throw, and the catch leaves it
                // alone.
                string url = FixUrl(origRootUrl, kvPair.Key);
                string imageFile = offlineRoot + "\\" + rootDir + "\\" + prefix_image + kvPair.Value + url.Substring(url.LastIndexOf("."));
                try
                {
                    Bitmap scaled;
                    ImageFormat format;
                    using (FileStream file = File.OpenRead(imageFile))
                    using (Image image = Image.FromStream(file))
                    {
                        // The smaller of the two ratios fits both bounds while keeping the
                        // proportions. A 960×544 image gets min(0.5, 0.5) = 0.5 and becomes
                        // 480×272. An 800×200 image gets min(0.6, 1.36) = 0.6 and becomes 480×120.
                        float scale = Math.Min(480f / image.Width, 272f / image.Height);
                        if (scale >= 1)
                        {
                            // Leaving through continue still disposes the stream and the image, so
                            // images that already fit are never rewritten.
                            continue;
                        }
                        // The format is captured before the source image is disposed. The scaled
                        // Bitmap is a separate copy, so the file can be closed before File.Create
                        // reopens and truncates it. Math.Max keeps very thin images at least 1
                        // pixel wide or high.
                        format = image.RawFormat;
                        scaled = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                    }
                    using (FileStream file = File.Create(imageFile))
                    {
                        scaled.Save(file, format);
                    }
                    scaled.Dispose();
                }
                catch
                {
                    // not fetched, or not an image : leave it as it is
                }
            }
        }

        /// <summary>
        /// Downloads and rewrites each stored stylesheet through readCSSFile, which also fetches
        /// the files its url() references name. Progress for the CSS component runs from 0 to 50.
        /// </summary>
        private void GetCSS(string offlineRoot, string rootDir, int jobIndex, string parentPath, BackgroundWorker worker, DoWorkEventArgs e)
        {
            int count = 0;
            if (worker.CancellationPending == false)
            {
                foreach (KeyValuePair<string, string> kvPair in masterCSSStore)
                {
                    if (worker.CancellationPending == false)
                    {
                        // The key is absolute, so FixUrl inside readCSSFile leaves it unchanged
                        // and parentPath has no effect on it.
                        readCSSFile(kvPair.Key, kvPair.Value, offlineRoot, rootDir, prefix_css, parentPath);
                        count++;
                        worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching CSS", _fileCount, -1, -1, Convert.ToInt32(((float)count / (float)masterCSSStore.Count) * 50), -1));
                    }
                }
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching CSS", _fileCount, -1, -1, 50, -1));

        }

        /// <summary>
        /// Downloads every entry of objList as cssobj_ + value + the extension of the key, checking
        /// cancellation before each file. It reports the file count only, with -1 in every
        /// percentage.
        /// </summary>
        private void GetCSSObjects(string offlineRoot, string rootDir, Dictionary<string, string> objList, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            if (worker.CancellationPending == false)
            {
                foreach (KeyValuePair<string, string> kvPair in objList)
                {
                    if (worker.CancellationPending == false)
                    {
                        readFile(kvPair.Key, kvPair.Value, offlineRoot, rootDir, prefix_cssobj);
                        worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching CSS Objects", _fileCount, -1, -1, -1, -1));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as GetCSS but through readFile, so script contents are saved as downloaded,
        /// as script_ + id + extension.
        /// </summary>
        private void GetScripts(string offlineRoot, string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            int count = 0;
            if (worker.CancellationPending == false)
            {
                foreach (KeyValuePair<string, string> kvPair in masterScriptStore)
                {
                    if (worker.CancellationPending == false)
                    {
                        readFile(kvPair.Key, kvPair.Value, offlineRoot, rootDir, prefix_script);
                        count++;
                        worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Scripts", _fileCount, -1, -1, -1, Convert.ToInt32(((float)count / (float)masterScriptStore.Count) * 50)));
                    }
                }
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Fetching Scripts", _fileCount, -1, -1, -1, 50));
        }


        /// <summary>
        /// Returns a new dictionary filled longest key first, so enumerating it visits longer keys
        /// before shorter ones. Callers use this order to rewrite text with Replace, where handling
        /// "sub/page.html" before "page.html" keeps the shorter match from landing inside the
        /// longer one. Keys of length 0 are dropped, because the loop stops at 1.
        /// </summary>
        private Dictionary<string, string> SortDictByLength(Dictionary<string, string> sourceDict)
        {
            Dictionary<string, string> returnDict = new Dictionary<string, string>();
            int largest = 0;

            foreach (KeyValuePair<string, string> kvPair in sourceDict)
            {
                if (kvPair.Key.Length > largest)
                {
                    largest = kvPair.Key.Length;
                }
            }

            for (int i = largest; i > 0; i--)
            {
                foreach (KeyValuePair<string, string> kvPair in sourceDict)
                {
                    if (kvPair.Key.Length == i)
                    {
                        returnDict.Add(kvPair.Key, kvPair.Value);
                    }
                }
            }


            return returnDict;
        }

        /// <summary>
        /// List version of SortDictByLength. Duplicates are kept, equal-length strings keep their
        /// relative order, and empty strings are dropped.
        /// </summary>
        private List<string> SortListByLength(List<string> sourceList)
        {
            List<string> returnList = new List<string>();
            int largest = 0;

            foreach (string s in sourceList)
            {
                if (s.Length > largest)
                {
                    largest = s.Length;
                }
            }

            for (int i = largest; i > 0; i--)
            {
                foreach (string s in sourceList)
                {
                    if (s.Length == i)
                    {
                        returnList.Add(s);
                    }
                }
            }


            return returnList;
        }

        private void Remap(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            RemapImages(rootDir, jobIndex, worker, e);
            RemapCSS(rootDir, jobIndex, worker, e);
            RemapLinks(rootDir, jobIndex, worker, e);
            RemapScripts(rootDir, jobIndex, worker, e);
            RemapHttp(rootDir, jobIndex, worker, e);

        }

        /// <summary>
        /// For each stored page that has a file (off-domain entries have none), rereads the page,
        /// finds its stylesheet links again, rewrites them and saves the page. Progress moves the
        /// CSS component from 50 to 100: with 4 pages, after the first it reports 12 + 50 = 62.
        /// </summary>
        private void RemapCSS(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            masterUrlStore = SortDictByLength(masterUrlStore);
            masterCSSStore = SortDictByLength(masterCSSStore);

            int count = 0;
            foreach (KeyValuePair<string, string> kvPair in masterUrlStore)
            {
                if (File.Exists(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html"))
                {
                    StreamReader pageReader = File.OpenText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    string htmlData = pageReader.ReadToEnd();
                    pageReader.Close();

                    IList<string> pageCss = findCSS(htmlData);

                    foreach (string link in pageCss)
                    {
                        DoCSSRemap(ref htmlData, link, kvPair.Key);
                    }

                    StreamWriter pageWriter = File.CreateText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    pageWriter.Write(htmlData);
                    pageWriter.Close();
                }
                count++;
                worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping CSS", -1, -1, -1, Convert.ToInt32(((float)count / (float)masterUrlStore.Count) * 50) + 50, -1));
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping CSS", -1, -1, -1, 100, -1));
        }

        /// <summary>
        /// Same read, rewrite and save cycle for images, with cancellation checked per page and per
        /// link. A page whose links were skipped is still written back unchanged.
        /// </summary>
        private void RemapImages(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            masterUrlStore = SortDictByLength(masterUrlStore);
            masterImageStore = SortDictByLength(masterImageStore);

            int count = 0;
            if (worker.CancellationPending == false)
            {
                foreach (KeyValuePair<string, string> kvPair in masterUrlStore)
                {
                    if (worker.CancellationPending == false)
                    {
                        if (File.Exists(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html"))
                        {
                            StreamReader pageReader = File.OpenText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                            string htmlData = pageReader.ReadToEnd();
                            pageReader.Close();

                            IList<string> pageImages = findImages(htmlData);

                            foreach (string link in pageImages)
                            {
                                if (worker.CancellationPending == false)
                                {
                                    DoImageRemap(ref htmlData, link, kvPair.Key);
                                }
                            }

                            StreamWriter pageWriter = File.CreateText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                            pageWriter.Write(htmlData);
                            pageWriter.Close();
                        }
                        count++;
                        worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Images", -1, -1, Convert.ToInt32(((float)count / (float)masterUrlStore.Count) * 50) + 50, -1, -1));

                    }
                }
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Images", -1, -1, 100, -1, -1));
        }

        /// <summary>
        /// Rewrites script src references in each saved page with the same read, rewrite and save
        /// cycle.
        /// </summary>
        private void RemapScripts(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            masterUrlStore = SortDictByLength(masterUrlStore);
            masterScriptStore = SortDictByLength(masterScriptStore);

            int count = 0;
            foreach (KeyValuePair<string, string> kvPair in masterUrlStore)
            {
                if (File.Exists(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html"))
                {
                    StreamReader pageReader = File.OpenText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    string htmlData = pageReader.ReadToEnd();
                    pageReader.Close();

                    IList<string> pageScripts = findScripts(htmlData);

                    foreach (string link in pageScripts)
                    {
                        DoScriptRemap(ref htmlData, link, kvPair.Key);
                    }

                    StreamWriter pageWriter = File.CreateText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    pageWriter.Write(htmlData);
                    pageWriter.Close();
                }
                count++;
                worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Scripts", -1, -1, -1, -1, Convert.ToInt32(((float)count / (float)masterUrlStore.Count) * 50) + 50));
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Scripts", -1, -1, -1, -1, 100));
        }

        /// <summary>
        /// Rewrites anchor and area hrefs in every saved page to local file names or to one of the
        /// alert links.
        /// </summary>
        private void RemapLinks(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            masterUrlStore = SortDictByLength(masterUrlStore);

            int count = 0;
            foreach (KeyValuePair<string, string> kvPair in masterUrlStore)
            {
                if (File.Exists(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html"))
                {
                    StreamReader pageReader = File.OpenText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    string htmlData = pageReader.ReadToEnd();
                    pageReader.Close();

                    List<string> pageLinks = findLinks(htmlData);
                    // Longest links first: "sub/page.html" is replaced before "page.html", so the
                    // shorter link's Replace, anchored only by the character after it, cannot hit
                    // the tail of the longer one.
                    pageLinks = SortListByLength(pageLinks);

                    foreach (string link in pageLinks)
                    {
                        // Same-domain is decided by resolving the link against this page's own
                        // URL. DoRemap receives a copy of the pair, so nothing is changed in the
                        // dictionary being enumerated.
                        if (GetRootUrl(FixUrl(kvPair.Key, link)) == origRootUrl)
                        {
                            KeyValuePair<string, string> storedPage = kvPair;
                            DoRemap(ref storedPage, ref htmlData, link, true);
                        }
                        else
                        {
                            KeyValuePair<string, string> storedPage = kvPair;
                            DoRemap(ref storedPage, ref htmlData, link, false);
                        }
                    }
                    StreamWriter pageWriter = File.CreateText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    pageWriter.Write(htmlData);
                    pageWriter.Close();
                }
                count++;
                worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Links", -1, Convert.ToInt32(((float)count / (float)masterUrlStore.Count) * 50) + 50, -1, -1, -1));
            }
            worker.ReportProgress(0, new ProgressReport(jobIndex, "Remapping Links", -1, 100, -1, -1, -1));
        }

        private void RemapHttp(string rootDir, int jobIndex, BackgroundWorker worker, DoWorkEventArgs e)
        {
            masterUrlStore = SortDictByLength(masterUrlStore);

            foreach (KeyValuePair<string, string> kvPair in masterUrlStore)
            {
                if (File.Exists(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html"))
                {
                    StreamReader pageReader = File.OpenText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    string htmlData = pageReader.ReadToEnd();
                    pageReader.Close();

                    htmlData = htmlData.Replace("https:/", "#");
                    htmlData = htmlData.Replace("Https:/", "#");
                    htmlData = htmlData.Replace("hTtps:/", "#");
                    htmlData = htmlData.Replace("htTps:/", "#");
                    htmlData = htmlData.Replace("httPs:/", "#");
                    htmlData = htmlData.Replace("httpS:/", "#");
                    htmlData = htmlData.Replace("HTtps:/", "#");
                    htmlData = htmlData.Replace("HtTps:/", "#");
                    htmlData = htmlData.Replace("HttPs:/", "#");
                    htmlData = htmlData.Replace("HTTpS:/", "#");
                    htmlData = htmlData.Replace("hTtPs:/", "#");
                    htmlData = htmlData.Replace("hTtpS:/", "#");
                    htmlData = htmlData.Replace("htTPs:/", "#");
                    htmlData = htmlData.Replace("htTpS:/", "#");
                    htmlData = htmlData.Replace("httPS:/", "#");
                    htmlData = htmlData.Replace("HTTps:/", "#");
                    htmlData = htmlData.Replace("HTtPs:/", "#");
                    htmlData = htmlData.Replace("HTtpS:/", "#");
                    htmlData = htmlData.Replace("HtTPs:/", "#");
                    htmlData = htmlData.Replace("HtTpS:/", "#");
                    htmlData = htmlData.Replace("HttPS:/", "#");
                    htmlData = htmlData.Replace("HTTPs:/", "#");
                    htmlData = htmlData.Replace("HttpS:/", "#");
                    htmlData = htmlData.Replace("hTTps:/", "#");
                    htmlData = htmlData.Replace("hTTpS:/", "#");
                    htmlData = htmlData.Replace("hTTPs:/", "#");
                    htmlData = htmlData.Replace("hTtPS:/", "#");
                    htmlData = htmlData.Replace("htTPS:/", "#");
                    htmlData = htmlData.Replace("HTtPS:/", "#");
                    htmlData = htmlData.Replace("HtTPS:/", "#");
                    htmlData = htmlData.Replace("hTTPS:/", "#");
                    htmlData = htmlData.Replace("HTTPS:/", "#");
                    htmlData = htmlData.Replace("http:/", "#");
                    htmlData = htmlData.Replace("Http:/", "#");
                    htmlData = htmlData.Replace("hTtp:/", "#");
                    htmlData = htmlData.Replace("htTp:/", "#");
                    htmlData = htmlData.Replace("httP:/", "#");
                    htmlData = htmlData.Replace("HTtp:/", "#");
                    htmlData = htmlData.Replace("HtTp:/", "#");
                    htmlData = htmlData.Replace("HttP:/", "#");
                    htmlData = htmlData.Replace("hTTp:/", "#");
                    htmlData = htmlData.Replace("hTtP:/", "#");
                    htmlData = htmlData.Replace("htTP:/", "#");
                    htmlData = htmlData.Replace("HTTp:/", "#");
                    htmlData = htmlData.Replace("HTtP:/", "#");
                    htmlData = htmlData.Replace("HtTP:/", "#");
                    htmlData = htmlData.Replace("hTTP:/", "#");
                    htmlData = htmlData.Replace("HTTP:/", "#");

                    StreamWriter pageWriter = File.CreateText(offlineRoot + "/" + rootDir + "/" + prefix_file + kvPair.Value + ".html");
                    pageWriter.Write(htmlData);
                    pageWriter.Close();
                }
            }
        }

        #region Remapping Functions

        private void DoImageRemap(ref string htmlData, string link, string pageUrl)
        {
            if (link != "")
            {
                if (masterImageStore.ContainsKey(FixUrl(pageUrl, link)))
                {
                    string newPath = "";
                    // Get file extension
                    int dotLoc = link.LastIndexOf(".");
                    string extension = "";

                    // dotLoc > 0 rather than >= 0, so a link that starts with its only dot gets no
                    // extension.
                    if (dotLoc > 0)
                    {
                        extension = link.Substring(dotLoc);
                    }
                    newPath = prefix_image + masterImageStore[FixUrl(pageUrl, link)];
                    newPath = newPath + extension;
                    htmlData = htmlData.Replace(link, newPath);
                }
                else
                {
                    htmlData = htmlData.Replace(link, noImageLink);
                }
            }
        }

        /// <summary>
        /// Unlike the image case, the stored branch replaces the link only when a quote,
        /// apostrophe, '&gt;' or space follows it, so it does not touch the link text where it
        /// appears inside other text.
        /// </summary>
        private void DoScriptRemap(ref string htmlData, string link, string pageUrl)
        {
            if (link != "")
            {
                if (masterScriptStore.ContainsKey(FixUrl(pageUrl, link)))
                {
                    string newPath = "";
                    // Get file extension
                    int dotLoc = link.LastIndexOf(".");
                    string extension = "";

                    if (dotLoc > 0)
                    {
                        extension = link.Substring(dotLoc);
                    }
                    newPath = prefix_script + masterScriptStore[FixUrl(pageUrl, link)];
                    newPath = newPath + extension;
                    htmlData = htmlData.Replace(link + "\"", newPath + "\"");
                    htmlData = htmlData.Replace(link + "'", newPath + "'");
                    htmlData = htmlData.Replace(link + ">", newPath + ">");
                    htmlData = htmlData.Replace(link + " ", newPath + " ");
                }
                else
                {
                    htmlData = htmlData.Replace(link, noScriptLink);
                }
            }
        }

        /// <summary>
        /// Same anchored replacement as DoScriptRemap, using the css_ prefix and the stylesheet
        /// store.
        /// </summary>
        private void DoCSSRemap(ref string htmlData, string link, string pageUrl)
        {
            if (link != "")
            {
                if (masterCSSStore.ContainsKey(FixUrl(pageUrl, link)))
                {
                    string newPath = "";
                    // Get file extension
                    int dotLoc = link.LastIndexOf(".");
                    string extension = "";

                    if (dotLoc > 0)
                    {
                        extension = link.Substring(dotLoc);
                    }
                    newPath = prefix_css + masterCSSStore[FixUrl(pageUrl, link)];
                    newPath = newPath + extension;
                    htmlData = htmlData.Replace(link + "\"", newPath + "\"");
                    htmlData = htmlData.Replace(link + "'", newPath + "'");
                    htmlData = htmlData.Replace(link + ">", newPath + ">");
                    htmlData = htmlData.Replace(link + " ", newPath + " ");
                }
                else
                {
                    htmlData = htmlData.Replace(link, noCSSLink);
                }
            }
        }

        /// <summary>
        /// There are three outcomes. A stored same-domain link becomes file_ + id + ".html" and
        /// keeps its closing delimiter. A stored off-domain link becomes outwithDomainLink
        /// everywhere in the page. An unstored link becomes noPageLink, except the bare root link
        /// "/".
        /// </summary>
        private void DoRemap(ref KeyValuePair<string, string> storedPage, ref string htmlData, string link, bool sameDomain)
        {
            if (link != "")
            {
                if (masterUrlStore.ContainsKey(FixUrl(storedPage.Key, link)))
                {
                    string newPath = "";
                    if (sameDomain == true)
                    {
                        newPath = prefix_file + masterUrlStore[FixUrl(storedPage.Key, link)];
                        htmlData = htmlData.Replace(link + "\"", newPath + ".html\"");
                        htmlData = htmlData.Replace(link + "'", newPath + ".html'");
                        htmlData = htmlData.Replace(link + ">", newPath + ".html>");
                        htmlData = htmlData.Replace(link + " ", newPath + ".html ");
                    }
                    else
                    {
                        htmlData = htmlData.Replace(link, outwithDomainLink);
                    }
                }
                else
                {
                    if (link != "/")
                    {
                        htmlData = htmlData.Replace(link, noPageLink);
                    }
                    else
                    {
                        htmlData = htmlData.Replace("href=\"/\"", "href=\"" + GetRootUrl(storedPage.Key) + "\"");
                        htmlData = htmlData.Replace("href='/'", "href=\"" + GetRootUrl(storedPage.Key) + "\"");
                        htmlData = htmlData.Replace("href=/ ", "href=\"" + GetRootUrl(storedPage.Key) + "\" ");
                    }
                }
            }
        }

        #endregion

        #region Storage Function

        /// <summary>
        /// The four id getters pre-increment, so ids start at 1. Pages, images, stylesheets and
        /// scripts count independently.
        /// </summary>
        private int GetNewPageId()
        {
            _masterPageId++;
            return _masterPageId;
        }

        private int GetNewImageId()
        {
            _masterImageId++;
            return _masterImageId;
        }

        private int GetNewCSSId()
        {
            _masterCSSId++;
            return _masterCSSId;
        }

        private int GetNewScriptId()
        {
            _masterScriptId++;
            return _masterScriptId;
        }


        private int storeUrl(string path)
        {
            int index = 0;
            if (!masterUrlStore.ContainsKey(path))
            {
                index = GetNewPageId();
                masterUrlStore.Add(path, index.ToString());
            }
            else
            {
                index = Convert.ToInt32(masterUrlStore[path]);
            }
            return index;
        }

        /// <summary>
        /// Keys match by exact string, so URLs that differ only in letter case or query string get
        /// separate entries and separate downloads.
        /// </summary>
        private void storeImage(string path)
        {
            int index = 0;
            if (!masterImageStore.ContainsKey(path))
            {
                index = GetNewImageId();
                masterImageStore.Add(path, index.ToString());
            }
        }

        private void storeScript(string path)
        {
            int index = 0;
            if (!masterScriptStore.ContainsKey(path))
            {
                index = GetNewScriptId();
                masterScriptStore.Add(path, index.ToString());
            }
        }

        private void storeNewCSS(string path)
        {
            int index = 0;
            if (!masterCSSStore.ContainsKey(path))
            {
                index = GetNewCSSId();
                masterCSSStore.Add(path, index.ToString());
            }
        }

        /// <summary>
        /// Resolving against the page URL before storing keeps the store keys in the same absolute
        /// form that the Do*Remap methods look up.
        /// </summary>
        private void storeImages(IList<string> pageImages, string pageUrl)
        {
            foreach (string link in pageImages)
            {
                storeImage(FixUrl(pageUrl, link));
            }
        }

        private void storeScripts(IList<string> pageScripts, string pageUrl)
        {
            foreach (string link in pageScripts)
            {
                storeScript(FixUrl(pageUrl, link));
            }
        }

        private void storeCSS(IList<string> pageCSS, string pageUrl)
        {
            foreach (string link in pageCSS)
            {
                storeNewCSS(FixUrl(pageUrl, link));
            }
        }

        #endregion

        #region URL Manipulation Functions

        private string FixUrl(string baseUrl, string path)
        {
            string fixedUrl = "";
            bool foundResult = false;

            if (path.StartsWith("http://"))
            {
                fixedUrl = path;
                foundResult = true;
            }
            if (path.StartsWith("https://"))
            {
                fixedUrl = path;
                foundResult = true;
            }
            if (path.StartsWith("mailto:"))
            {
                fixedUrl = baseUrl;
                foundResult = true;
            }

            // The file name is removed and any trailing slash trimmed, so the relative rules
            // always add exactly one "/".
            baseUrl = StripFilename(baseUrl);

            baseUrl = baseUrl.TrimEnd('/');
            if (path.StartsWith("./"))
            {
                path = path.Remove(0, 2);
            }
            if (path.StartsWith("#") & (foundResult == false))
            {
                fixedUrl = baseUrl + path;
                foundResult = true;
            }
            if (path.StartsWith("/") & (foundResult == false))
            {
                fixedUrl = GetRootUrl(baseUrl) + path;
                foundResult = true;
            }
            if (path.StartsWith("../"))
            {
                fixedUrl = baseUrl + "/" + path;
                foundResult = true;
            }
            if (foundResult == false)
            {
                fixedUrl = baseUrl + "/" + path;
                foundResult = true;
            }

            return fixedUrl;
        }

        private string GetRootUrl(string baseUrl)
        {
            string result = "";
            string method = "";
            string cleanBase = "";

            if (baseUrl.StartsWith("http://"))
            {
                cleanBase = baseUrl.Remove(0, 7);
                method = "http://";
            }
            if (baseUrl.StartsWith("https://"))
            {
                cleanBase = baseUrl.Remove(0, 8);
                method = "https://";
            }
            int firstslash = cleanBase.IndexOf("/");
            if (firstslash == -1)
            {
                firstslash = cleanBase.Length;
            }
            result = method + cleanBase.Substring(0, firstslash);
            return result;
        }

        private string StripFilename(string baseUrl)
        {
            string result;

            int lastSlash = 0;
            int lastDot = 0;
            int lastQuery = 0;

            string secondLast = "";

            lastDot = baseUrl.LastIndexOf(".");
            lastSlash = baseUrl.LastIndexOf("/");
            lastQuery = baseUrl.LastIndexOf("?");

            if (lastSlash != -1)
            {
                secondLast = baseUrl[lastSlash - 1].ToString();
            }
            if ((((lastDot > -1) & (lastSlash < lastDot) & (lastDot != (baseUrl.Length - 1))) & (secondLast != "/")) || (lastQuery > lastSlash))
            {
                result = baseUrl.Remove(lastSlash);
            }
            else
            {
                result = baseUrl;
            }


            return result;
        }


        /// <summary>
        /// Returns the response body read as text. Any failure, from a malformed URL in Create or a
        /// failed response, returns the fixed error page instead, so callers always receive some
        /// HTML.
        /// </summary>
        private string readHtmlPage(string url)
        {
            string result = "";
            try
            {
                WebResponse objResponse;
                WebRequest objRequest = HttpWebRequest.Create(url);
                // A proxy is attached per request only when the settings enable it. readFile and
                // readCSSFile do the same.
                if (useProxy)
                {
                    WebProxy Proxy = new WebProxy(proxyAddress, proxyPort);
                    objRequest.Proxy = Proxy;
                }

                try
                {
                    objResponse = objRequest.GetResponse();

                    using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                catch
                {
                    return "<html><body>ERROR - COULD NOT FIND PAGE SPECIFIED</body><html>";
                }

            }
            catch
            {
                return "<html><body>ERROR - COULD NOT FIND PAGE SPECIFIED</body><html>";
            }
            return result;
        }

        private void readFile(string url, string newname, string offlineRoot, string rootDir, string prefix)
        {
            WebClient wcClient = new WebClient();
            try
            {
                if(useProxy)
                {
                    WebProxy Proxy = new WebProxy(proxyAddress, proxyPort);
                    wcClient.Proxy = Proxy;
                }
                string fileExt = url.Substring(url.LastIndexOf("."));
                
                
                Uri fileUri = new Uri(url);

                wcClient.DownloadFile(fileUri, offlineRoot + "\\" + rootDir + "\\" + prefix + newname + fileExt);
                _fileCount++;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Downloads a stylesheet, gives each distinct url() reference a name made of the sheet's
        /// id and a counter (sheet 2 gives 2_1, 2_2 and so on), downloads those files as
        /// cssobj_2_1.png and so on, rewrites the references, and saves the sheet as css_2.css. A
        /// failure at any step, before the final write, skips the whole sheet.
        /// </summary>
        private void readCSSFile(string url, string newname, string offlineRoot, string rootDir, string prefix, string parentPath)
        {
            string htmlData = "";
            try
            {
                WebResponse objResponse;
                WebRequest objRequest = HttpWebRequest.Create(FixUrl(parentPath, url));
                if (useProxy)
                {
                    WebProxy Proxy = new WebProxy(proxyAddress, proxyPort);
                    objRequest.Proxy = Proxy;
                }
                string fileExt = url.Substring(url.LastIndexOf("."));

                objResponse = objRequest.GetResponse();

                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
                {
                    htmlData = sr.ReadToEnd();
                    sr.Close();
                }
                IList<string> cssObjects = findCSSObjects(htmlData);
                int counter = 0;
                Dictionary<string, string> cssObjectStore = new Dictionary<string, string>();

                foreach (string cssObj in cssObjects)
                {
                    if (!cssObjectStore.ContainsKey(cssObj))
                    {
                        counter++;
                        cssObjectStore.Add(cssObj, newname + "_" + counter.ToString());
                    }
                }
                // Sorted longest first before the unanchored Replace below, so a short reference
                // is not replaced inside a longer one that contains it.
                cssObjectStore = SortDictByLength(cssObjectStore);

                foreach (KeyValuePair<string, string> kvPair in cssObjectStore)
                {
                    readFile(FixUrl(url, kvPair.Key), kvPair.Value, offlineRoot, rootDir, prefix_cssobj);
                }

                foreach (KeyValuePair<string, string> kvPair in cssObjectStore)
                {
                    if (kvPair.Key != "")
                    {
                        string newPath = "";
                        // Get file extension
                        int dotLoc = kvPair.Key.LastIndexOf(".");
                        string extension = "";

                        if (dotLoc > 0)
                        {
                            extension = kvPair.Key.Substring(dotLoc);
                        }
                        newPath = prefix_cssobj + kvPair.Value;
                        newPath = newPath + extension;
                        htmlData = htmlData.Replace(kvPair.Key, newPath);
                    }
                }

                StreamWriter cssWriter = File.CreateText(offlineRoot + "\\" + rootDir + "\\" + prefix + newname + fileExt);
                _fileCount++;
                cssWriter.Write(htmlData);
                cssWriter.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The outer pattern matches opening a and area tags. The inner pattern splits a tag into
        /// name=value pairs, whether the value is double-quoted, single-quoted or unquoted. Because
        /// of ExplicitCapture only the named groups capture, so group 1 is the name and group 2 the
        /// value. Each tag yields at most its first href, and hrefs starting with '#' are skipped.
        /// Duplicates across tags are kept.
        /// </summary>
        private List<string> findLinks(string htmlData)
        {
            List<string> retStrings = new List<string>();

            foreach (Match m0 in Regex.Matches(htmlData, @"(?<anchor><\s*(a|area)\s*(?:(?:\b\w+\b\s*(?:=\s*(?:""[^""]*""|'[^']*'|[^""'<> ]+)\s*)?)*)?\s*>)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
            {
                foreach (Match m1 in Regex.Matches(m0.Value, @"(?<name>\b\w+\b)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^""'<> \s]+)\s*)+", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
                {
                    if ("href" == m1.Groups[1].ToString().ToLower() && !m1.Groups[2].ToString().StartsWith("#"))
                    {
                        retStrings.Add(m1.Groups[2].ToString());
                        break;
                    }
                }
            }
            return retStrings;
        }

        /// <summary>
        /// Collects image references from three sources: img src, input type=image src, and every
        /// url(...) anywhere in the page, such as inline styles.
        /// </summary>
        private List<string> findImages(string htmlData)
        {
            List<string> retStrings = new List<string>();

            foreach (Match m0 in Regex.Matches(htmlData, @"<img[^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                foreach (Match m1 in Regex.Matches(m0.Value, @"(?<name>\b\w+\b)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^""'<> \s]+)\s*)+", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
                {
                    if ("src" == m1.Groups[1].ToString().ToLower())
                    {
                        retStrings.Add(m1.Groups[2].ToString());
                        break;
                    }
                }
            }
            foreach (Match m0 in Regex.Matches(htmlData, @"<input[^>]*type=[ '""]?image[^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                foreach (Match m1 in Regex.Matches(m0.Value, @"(?<name>\b\w+\b)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^""'<> \s]+)\s*)+", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
                {
                    if ("src" == m1.Groups[1].ToString().ToLower())
                    {
                        retStrings.Add(m1.Groups[2].ToString());
                        break;
                    }
                }
            }

            MatchCollection collection = Regex.Matches(htmlData, @"url\([^\)]*\)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            foreach (Match match in collection)
            {
                // Substring(4) removes "url(", then the closing parenthesis and surrounding quotes
                // are trimmed: url('bg.png') gives "bg.png". Values of 4 characters or fewer, such
                // as the empty result of url(), are dropped.
                string mtest = match.ToString().Substring(4);
                string link = mtest.TrimEnd(')').Trim('\"', '\'');
                if (link.Length > 4)
                {
                    retStrings.Add(link);
                }
            }
            
            return retStrings;
        }

        /// <summary>
        /// Same url(...) extraction as findImages, but it trims ')' from both ends, then double
        /// quotes, then single quotes, one after another.
        /// </summary>
        private List<string> findCSSObjects(string htmlData)
        {
            List<string> retStrings = new List<string>();

            MatchCollection collection = Regex.Matches(htmlData, @"url\([^\)]*\)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            foreach (Match match in collection)
            {
                string link = match.ToString().Substring(4);
                link = link.Trim(')');
                link = link.Trim('\"');
                link = link.Trim('\'');
                if (link.Length > 4)
                {
                    retStrings.Add(link);
                }
            }
            return retStrings;
        }

        /// <summary>
        /// [^\n^&gt;] excludes newline, '&gt;' and a literal caret, so only script tags written on
        /// one line are matched. Each tag yields its first src, and inline scripts without src add
        /// nothing.
        /// </summary>
        private List<string> findScripts(string htmlData)
        {
            List<string> retStrings = new List<string>();

            foreach (Match m0 in Regex.Matches(htmlData, @"<script[^\n^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                foreach (Match m1 in Regex.Matches(m0.Value, @"(?<name>\b\w+\b)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^""'<> \s]+)\s*)+", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
                {
                    if ("src" == m1.Groups[1].ToString().ToLower())
                    {
                        retStrings.Add(m1.Groups[2].ToString());
                        break;
                    }
                }
            }
            return retStrings;
        }

        private List<string> findCSS(string htmlData)
        {
            List<string> retStrings = new List<string>();

            foreach (Match m0 in Regex.Matches(htmlData, @"<link[^\n^>]*text/css[^\n^>]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                foreach (Match m1 in Regex.Matches(m0.Value, @"(?<name>\b\w+\b)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^""'<> \s]+)\s*)+", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture))
                {
                    if ("href" == m1.Groups[1].ToString().ToLower())
                    {
                        retStrings.Add(m1.Groups[2].ToString());
                        break;
                    }
                }
            }

            // For @import "print.css"; the match is @import "print.css". With the quotes removed,
            // the last space-separated token, print.css, ends in .css and is kept. The unescaped
            // '.' in the pattern matches any character, which is why the EndsWith check is needed.
            foreach (Match m0 in Regex.Matches(htmlData, @"@import[^\n^>]*.css", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                string mbit = m0.ToString();

                mbit = mbit.Replace("\"", "");
                mbit = mbit.Trim();
                string[] pathArray = mbit.Split(' ');
                string link = pathArray[pathArray.GetUpperBound(0)];

                if (link.Length > 4)
                {
                    if (link.ToLower().EndsWith(".css"))
                    {
                        retStrings.Add(link);
                    }
                }
            }

            // Takes the text after the last space, skipping one more character as an assumed
            // opening quote: @import "print.css" gives print.css. When there is no space,
            // findIndex is -1 and the result starts at index 1.
            foreach (Match m0 in Regex.Matches(htmlData, @"@import.*css", RegexOptions.Compiled | RegexOptions.IgnoreCase))
            {
                string mbit = m0.ToString();
                int findIndex = mbit.LastIndexOf(" ");
                string lastPart = "";
                if ((findIndex + 2) <= (mbit.Length - 1))
                {
                    lastPart = mbit.Substring(findIndex + 2);
                }
                if (lastPart != "")
                {
                    retStrings.Add(lastPart);
                }
            }
            return retStrings;
        }

        #endregion
    }


}
