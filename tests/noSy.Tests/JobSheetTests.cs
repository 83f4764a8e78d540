/*
 * Exercises the job sheet's add, edit and remove panels through App, checking both the grid rows
 * and the Job objects behind them. The .example addresses are never fetched here. The theory gives
 * both the Add and Edit panels a missing title, a URL without a scheme and an ftp URL, and expects
 * each panel to refuse the input and name the reason in lblError.
 */
using System.Windows.Forms;
using Xunit;

namespace noSy.Tests
{
    public class JobSheetTests
    {
        [Fact]
        public void AddEditAndRemoveJobsFromTheJobSheet()
        {
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                app.AddJob("First", "http://one.example/", 1);
                app.AddJob("Second", "https://two.example/", 2);

                Assert.Equal(2, app.Grid.Rows.Count);
                Assert.Equal("Second", app.Grid.Rows[1].Cells["Title_Col"].Value);
                Assert.Equal("https://two.example/", app.Grid.Rows[1].Cells["URL_Col"].Value);
                // Once there are jobs in the sheet, toolStripButtons 2, 3, 4 and 6 are all
                // enabled.
                Assert.True(app.Tool("toolStripButton2").Enabled && app.Tool("toolStripButton3").Enabled);
                Assert.True(app.Tool("toolStripButton4").Enabled && app.Tool("toolStripButton6").Enabled);
                Assert.False(app.Find<Control>("ucAddJob1").Visible);

                app.Select(0);
                app.Tool("toolStripButton2").PerformClick();
                Assert.Equal("First", app.Find<TextBox>("ucEditJob1", "txtTitle").Text);
                app.Find<TextBox>("ucEditJob1", "txtTitle").Text = "Changed";
                // An edit must reach both the grid cell and the Job itself, with numDepth stored
                // as MaxDepth.
                app.Find<NumericUpDown>("ucEditJob1", "numDepth").Value = 3;
                app.Find<Button>("ucEditJob1", "btnEdit").PerformClick();
                Assert.Equal("Changed", app.Grid.Rows[0].Cells["Title_Col"].Value);
                Assert.Equal("Changed", app.Jobs[0].Title);
                Assert.Equal(3, app.Jobs[0].MaxDepth);

                app.Select(0);
                app.Tool("toolStripButton3").PerformClick();
                app.Find<Button>("ucRemoveJob1", "btnYes").PerformClick();
                // Removing row 0 moves Second to index 0 of the job list.
                Assert.Equal(1, app.Grid.Rows.Count);
                Assert.Equal("Second", app.Jobs[0].Title);
            }
        }

        [Fact]
        public void CancelOnEachPanelChangesNothing()
        {
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                app.AddJob("First", "http://one.example/", 1);

                app.Tool("toolStripButton1").PerformClick();
                app.Find<TextBox>("ucAddJob1", "txtTitle").Text = "Not added";
                app.Find<Button>("ucAddJob1", "btnCancel").PerformClick();
                app.Select(0);
                app.Tool("toolStripButton2").PerformClick();
                app.Find<TextBox>("ucEditJob1", "txtTitle").Text = "Not edited";
                app.Find<Button>("ucEditJob1", "btnCancel").PerformClick();
                // The remove panel acts on the row selected before editing; No must leave it in
                // place.
                app.Tool("toolStripButton3").PerformClick();
                app.Find<Button>("ucRemoveJob1", "btnNo").PerformClick();

                Assert.Equal(1, app.Grid.Rows.Count);
                Assert.Equal("First", app.Jobs[0].Title);
                // Cancel and No each hide their panel and change no job.
                Assert.False(app.Find<Control>("ucAddJob1").Visible || app.Find<Control>("ucEditJob1").Visible || app.Find<Control>("ucRemoveJob1").Visible);
                Assert.True(app.Tool("toolStripButton1").Enabled);
            }
        }

        /// <summary>
        /// Each case is a bad title or URL, paired with a word that the error message must contain.
        /// </summary>
        [Theory]
        [InlineData("", "http://one.example/", "title")]
        [InlineData("Title", "one.example", "http://")]
        [InlineData("Title", "ftp://one.example/", "http://")]
        public void AJobWithoutTitleOrWebUrlIsRefused(string title, string url, string reason)
        {
            using (App app = new App())
            {
                app.Settings(delegate { });
                app.Start();
                // Refused input adds no row and leaves the add panel open, showing the reason.
                app.AddJob(title, url, 1);

                Assert.Equal(0, app.Grid.Rows.Count);
                Assert.True(app.Find<Control>("ucAddJob1").Visible);
                Assert.Contains(reason, app.Find<Label>("ucAddJob1", "lblError").Text);

                app.AddJob("Good", "http://one.example/", 1);
                app.Select(0);
                app.Tool("toolStripButton2").PerformClick();
                app.Find<TextBox>("ucEditJob1", "txtTitle").Text = title;
                app.Find<TextBox>("ucEditJob1", "txtURL").Text = url;
                // The same bad input is refused on edit too, so the job keeps its old title.
                app.Find<Button>("ucEditJob1", "btnEdit").PerformClick();
                Assert.Equal("Good", app.Jobs[0].Title);
                Assert.Contains(reason, app.Find<Label>("ucEditJob1", "lblError").Text);
            }
        }
    }
}
