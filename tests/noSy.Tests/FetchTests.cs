/*
 * Drives noSy's main window end to end against the local Site from the helpers, fetching a small
 * test site and checking what is written to the job folders under App.Root/pc. TestSite builds the
 * pages, stylesheets, scripts and images that most tests fetch; Png and Images make the images and
 * read their sizes back, and Read loads a saved file. Every test writes its settings before Start,
 * then adds jobs through the Add panel and clicks toolbar buttons. The checks rely on the names
 * noSy gives saved files (file_N, image_N, css_N, script_N, cssobj_N_M), counted in the order they
 * are saved.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using noSyClasses;
using Xunit;

namespace noSy.Tests
{
    public class FetchTests
    {
        /// <summary>
        /// Encodes a blank bitmap of the given size as PNG bytes, so the site serves real images
        /// whose saved dimensions can be read back with Images.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// index.html links a stylesheet, a script given by absolute URL, page2, an offsite
        /// address, two images and a page in sub/. page2 links back and on to page3, which lies one
        /// level past a depth-2 job. The sub pages use paths relative to sub/, and their GIFs are
        /// plain text so the saved copies can be compared as strings.
        /// </summary>
        public static Site TestSite()
        {
            Site site = new Site();
            // Site.Add replaces $SITE$ with the server's own URL, so app.js and bg.png are reached
            // through absolute links rather than relative ones.
            site.Add("index.html", "<html><head><link rel=\"stylesheet\" type=\"text/css\" href=\"style.css\"><script src=\"$SITE$app.js\"></script></head>"
                + "<body><a href=\"page2.html\">Two</a> <a href=\"http://offsite.invalid/away.html\">Away</a><img src=\"big.png\"><img src=\"small.png\"> <a href=\"sub/page.html\">Sub</a></body></html>");
            site.Add("page2.html", "<html><body><a href=\"index.html\">Home</a> <a href=\"page3.html\">Three</a></body></html>");
            site.Add("page3.html", "<html><body>Too deep</body></html>");
            site.Add("style.css", "body { background: url($SITE$bg.png); }");
            site.Add("app.js", "var noSy = 1;");
            // Binary files go straight into Files, because Add takes a string and UTF-8 encodes
            // it.
            site.Files["big.png"] = Png(1000, 600);
            site.Files["small.png"] = Png(100, 50);
            site.Files["bg.png"] = Png(10, 10);
            site.Add("sub/page.html", "<html><head><link rel=\"stylesheet\" type=\"text/css\" href=\"sub.css\"><script src=\"sub.js\"></script></head>"
                + "<body style=\"background: url('back.gif')\"><img src=\"pic.gif\"></body></html>");
            site.Add("sub/sub.css", "div { background: url(dot.gif); }");
            site.Add("sub/sub.js", "var sub = 2;");
            site.Add("sub/pic.gif", "pic");
            site.Add("sub/back.gif", "back");
            site.Add("sub/dot.gif", "dot");
            return site;
        }

        private static string Read(string file)
        {
            return File.ReadAllText(file);
        }

        private static Size[] Images(string folder)
        {
            // Only image_*.png files count, so the sub page's GIF images are left out. Each Image
            // is disposed inside the lambda because Image.FromFile keeps its file locked until
            // then, which would stop App.Dispose from deleting Root.
            return Directory.GetFiles(folder, "image_*.png").Select(delegate (string f) { using (Image i = Image.FromFile(f)) return i.Size; }).ToArray();
        }

        [Fact]
        public void FetchSavesTheSiteWithItsLinksRewritten()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                // Depth 2 fetches index.html and the pages it links to, but not page3, which only
                // page2 links to.
                app.AddJob("Site", site.Url + "index.html", 2);
                app.Tool("toolStripButton4").PerformClick();
                // ledGreen is checked right after the click and before any messages are pumped: it
                // turns Lime as the fetch starts, and goes back to DimGray once the complete panel
                // shows.
                Assert.Equal(Color.Lime, app.Find<Control>("ledGreen").BackColor);
                app.PumpUntil(delegate { return app.Find<Control>("ucJobsComplete1").Visible; });

                Assert.True(app.Find<Control>("ucJobsComplete1").Visible);
                Assert.Equal(Color.DimGray, app.Find<Control>("ledGreen").BackColor);
                Assert.Equal("Fetch Complete", app.Grid.Rows[0].Cells["Status_Col"].Value);
                Assert.True(((DataGridViewProgressCell)app.Grid.Rows[0].Cells["Progress_Col"]).Complete);
                // The first job fetched gets folder 1 under PcFilepath. index.html is saved as
                // file_1 and page2 as file_2, so the links between them are rewritten to those
                // names.
                string job = app.Root + "/pc/1/";
                string index = Read(job + "file_1.html");
                Assert.Contains("href=\"file_2.html\"", index);
                // An offsite link is not followed; noSy replaces its href with a javascript alert.
                Assert.Contains("javascript:alert('noSy : link leads offsite.');", index);
                Assert.Contains("<img src=\"image_1.png\"><img src=\"image_2.png\">", index);
                Assert.Contains("href=\"css_1.css\"", index);
                Assert.Contains("src=\"script_1.js\"", index);
                string page2 = Read(job + "file_2.html");
                Assert.Contains("href=\"file_1.html\"", page2);
                // page2 sits at the depth limit, so its link to page3 becomes an alert. The last
                // assertion of this block shows that page3 is never even requested.
                Assert.Contains("javascript:alert('noSy : maximum level of fetch reached.');", page2);
                // CSS objects are named cssobj_<stylesheet number>_<object number>. So bg.png, the
                // first url() in css_1, becomes cssobj_1_1.png and is saved byte for byte.
                Assert.Contains("url(cssobj_1_1.png)", Read(job + "css_1.css"));
                Assert.Equal("var noSy = 1;", Read(job + "script_1.js"));
                Assert.Equal(site.Files["bg.png"], File.ReadAllBytes(job + "cssobj_1_1.png"));
                // With OptImages left as a new noSySettings has it, both PNGs keep the size they
                // were served at.
                Assert.Equal(new[] { new Size(1000, 600), new Size(100, 50) }, Images(job));
                // noSyInfo begins with the job title followed by " at ".
                Assert.StartsWith("Site at ", Read(job + "noSyInfo.noSyInfo"));
                Assert.DoesNotContain(site.Requests, delegate (string r) { return r.Contains("page3"); });
                // a page in a subfolder, whose files are given relative to it
                string sub = Read(job + "file_4.html");
                // Image numbers carry on from index.html's two PNGs. So pic.gif becomes image_3
                // and the body's inline background becomes image_4, each keeping its own .gif
                // extension.
                Assert.Contains("<img src=\"image_3.gif\">", sub);
                Assert.Contains("url('image_4.gif')", sub);
                Assert.Contains("src=\"script_2.js\"", sub);
                Assert.Contains("href=\"css_2.css\"", sub);
                Assert.Equal("pic", Read(job + "image_3.gif"));
                Assert.Equal("back", Read(job + "image_4.gif"));
                Assert.Equal("var sub = 2;", Read(job + "script_2.js"));
                // Only the url() inside sub.css is rewritten; the rest of the stylesheet is saved
                // exactly as it was served.
                Assert.Equal("div { background: url(cssobj_2_1.gif); }", Read(job + "css_2.css"));
                Assert.Equal("dot", Read(job + "cssobj_2_1.gif"));

                // Closing the complete panel enables the fetch button again.
                app.Find<Button>("ucJobsComplete1", "btnClose").PerformClick();
                Assert.True(app.Tool("toolStripButton4").Enabled);
            }
        }

        [Fact]
        public void ImageSettingsDecideWhatIsFetchedAndHowLarge()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                // slow enough that a download still running when the fetch goes on shows
                site.Delay = 100;
                // With OptImages on, noSy saves big.png at a smaller size, while small.png keeps
                // its size.
                app.Settings(delegate (noSySettings s) { s.OptImages = true; });
                app.Start();
                app.AddJob("Site", site.Url + "index.html", 1);
                app.Fetch();
                Size[] sizes = Images(app.Root + "/pc/1/");
                Assert.Equal(new[] { new Size(453, 272), new Size(100, 50) }, sizes);

                // Settings starts from a fresh noSySettings and rewrites the file on disk. So this
                // second fetch runs with GetImages off and OptImages back at its default, and the
                // test expects the running window to use it without a restart.
                app.Settings(delegate (noSySettings s) { s.GetImages = false; });
                app.Find<Button>("ucJobsComplete1", "btnClose").PerformClick();
                // Clearing Requests leaves only the second fetch's requests for the check below;
                // that fetch's job goes to folder 2.
                site.Requests.Clear();
                app.Fetch();
                Assert.Empty(Images(app.Root + "/pc/2/"));
                // With GetImages off, no image is saved and small.png is not even requested.
                Assert.DoesNotContain(site.Requests, delegate (string r) { return r.Contains("small.png"); });
            }
        }

        [Fact]
        public void UseProxyFetchesThroughTheProxy()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                // The proxy is the Site itself. nosy.invalid cannot resolve, so the page arrives
                // only if the request goes through the proxy, which then receives the full URL in
                // its request line.
                app.Settings(delegate (noSySettings s) { s.UseProxy = true; s.ProxyAddress = "127.0.0.1"; s.ProxyPort = site.Port; });
                app.Start();
                app.AddJob("Site", "http://nosy.invalid/index.html", 1);
                app.Fetch();

                Assert.Contains("GET http://nosy.invalid/index.html HTTP/1.1", site.Requests);
                // With depth 1, index.html's links are not followed, and the depth alert in the
                // saved page shows that the page itself was saved.
                Assert.Contains("noSy : maximum level of fetch reached.", Read(app.Root + "/pc/1/file_1.html"));
            }
        }

        [Fact]
        public void AfterARemovalFetchCompletesTheRest()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                app.AddJob("A", site.Url + "index.html", 1);
                app.AddJob("B", site.Url + "page2.html", 1);
                // Removing job A leaves B as row 0. The fetch must still number B's folder 1 and
                // bring up the complete panel.
                app.Select(0);
                app.Tool("toolStripButton3").PerformClick();
                app.Find<Button>("ucRemoveJob1", "btnYes").PerformClick();
                app.Fetch();

                Assert.True(app.Find<Control>("ucJobsComplete1").Visible);
                Assert.Equal("Fetch Complete", app.Grid.Rows[0].Cells["Status_Col"].Value);
                Assert.Equal(Color.DimGray, app.Find<Control>("ledGreen").BackColor);
                Assert.StartsWith("B at ", Read(app.Root + "/pc/1/noSyInfo.noSyInfo"));
            }
        }

        [Fact]
        public void JobsFetchedTogetherEachTakeAFolderOfTheirOwn()
        {
            using (Site site = new Site())
            using (App app = new App())
            {
                // Four jobs fetched three times must give twelve separate folders. Each folder's
                // noSyInfo title must match the heading in its own file_1.html, so no two jobs
                // write into the same folder.
                string[] titles = { "Alpha", "Beta", "Gamma", "Delta" };
                app.Settings(delegate { });
                app.Start();
                foreach (string title in titles)
                {
                    site.Add(title + ".html", "<html><body><h1>" + title + "</h1></body></html>");
                    app.AddJob(title, site.Url + title + ".html", 1);
                }
                for (int fetch = 1; fetch <= 3; fetch++)
                {
                    app.Fetch();
                    app.Find<Button>("ucJobsComplete1", "btnClose").PerformClick();
                }

                Assert.Equal(12, Directory.GetDirectories(app.Root + "/pc").Length);
                foreach (string job in Directory.GetDirectories(app.Root + "/pc"))
                {
                    // The title is the first word of noSyInfo, which begins "<title> at ".
                    string title = Read(job + "/noSyInfo.noSyInfo").Split(' ')[0];
                    Assert.Contains("<h1>" + title + "</h1>", Read(job + "/file_1.html"));
                }
            }
        }

        [Fact]
        public void AFetchErrorShowsTheMessagePanel()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                app.Settings(delegate { });
                // A plain file named 1, in the place where job 1's folder would be created, makes
                // the fetch fail with an IO error.
                Directory.CreateDirectory(app.Root + "/pc");
                File.WriteAllText(app.Root + "/pc/1", "a file where the job's folder would go");
                app.Start();
                app.AddJob("Site", site.Url + "index.html", 1);
                app.Tool("toolStripButton4").PerformClick();
                // The complete panel is expected to show even after the error, so the wait ends
                // there rather than on the message panel.
                app.PumpUntil(delegate { return app.Find<Control>("ucJobsComplete1").Visible; });

                Assert.True(app.Find<Control>("ucMessage1").Visible);
                Assert.False(app.Find<Control>("ucMessage1").InvokeRequired);
                Assert.Equal("Error", app.Find<Label>("ucMessage1", "lblHeading").Text);
                Assert.Contains("An IO error has occurred.", app.Find<Label>("ucMessage1", "lblMessage").Text);
                app.Find<Button>("ucMessage1", "btnClose").PerformClick();
                Assert.False(app.Find<Control>("ucMessage1").Visible);
            }
        }

        [Fact]
        public void CancelStopsARunningFetchAndRemovesItsFolder()
        {
            using (Site site = TestSite())
            using (App app = new App())
            {
                // A 300 ms delay on each request keeps the fetch running long enough to cancel it
                // after folder 1 appears.
                site.Delay = 300;
                app.Settings(delegate { });
                app.Start();
                app.AddJob("Site", site.Url + "index.html", 2);
                app.Tool("toolStripButton4").PerformClick();
                app.PumpUntil(delegate { return Directory.Exists(app.Root + "/pc/1"); });
                app.Select(0);
                // toolStripButton8 cancels the selected job while it runs. noSy then deletes the
                // job's folder and marks its row Job Cancelled.
                app.Tool("toolStripButton8").PerformClick();
                app.PumpUntil(delegate { return app.Find<Control>("ucJobsComplete1").Visible; });

                Assert.False(Directory.Exists(app.Root + "/pc/1"));
                Assert.Equal("Job Cancelled", app.Grid.Rows[0].Cells["Status_Col"].Value);
                Assert.Equal(Color.DimGray, app.Find<Control>("ledGreen").BackColor);
                app.Find<Button>("ucJobsComplete1", "btnClose").PerformClick();
                Assert.True(app.Tool("toolStripButton4").Enabled);
            }
        }
    }
}
