/*
 * xUnit tests that drive a real frmMain through its named controls. xUnit builds a fresh class
 * instance for each test, so every test gets its own shown form, which is disposed afterwards.
 * Buttons are clicked with PerformClick. Private and protected members are reached by reflection.
 * The link test swaps in a shell script as the browser and reads back the address it received.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace cs_XLSLib.Tests
{
    public class FrmMainTests : IDisposable
    {
        private readonly frmMain form = new frmMain();

        public FrmMainTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searching with true also covers nested containers. Single throws if the name is
            // missing or matches more than one control.
            return (T)form.Controls.Find(name, true).Single();
        }

        private TabControl LoadWorkbook()
        {
            // PerformClick runs the load handler synchronously, so the tab control already holds
            // the result when it is fetched.
            Find<Button>("btnLoad").PerformClick();
            return Find<TabControl>("tcWorkbook");
        }

        [Fact]
        public void StartsWithOrdersXlsInTheExecutablesFolder()
        {
            Assert.Equal(Application.StartupPath + @"\orders.xls", Find<TextBox>("tbFileName").Text);
        }

        [Fact]
        public void LoadShowsEverySheetInAReadOnlyGridAndReplacesEarlierTabs()
        {
            // Under the test host StartupPath is the host's folder: name the copy beside the exe as the form does.
            Find<TextBox>("tbFileName").Text = Path.GetDirectoryName(typeof(frmMain).Assembly.Location) + @"\orders.xls";
            TabControl tabs = LoadWorkbook();

            Assert.Equal(new[] { "Orders", "Customers" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            DataGridView grid = tabs.TabPages[0].Controls.OfType<DataGridView>().Single();
            Assert.True(grid.ReadOnly);
            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Row headers are 1-based numbers stored as strings. The first data row holds the
            // sheet's header line.
            Assert.Equal(new[] { "1", "2", "3", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.HeaderCell.Value));
            Assert.Equal(new[] { "Order", "Customer", "Qty", "Price", "Date" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new[] { "1001", "Alice Brown", "3", "19.99", "2024-03-05" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            // Loading the same workbook again still leaves two tabs, so earlier pages are removed
            // rather than appended to.
            LoadWorkbook();
            Assert.Equal(2, tabs.TabPages.Count);
        }

        [Fact]
        public void LoadOfAMissingFileShowsNoTabs()
        {
            // A name in the temp folder that is not expected to exist. The load must yield no tabs
            // instead of failing the test.
            Find<TextBox>("tbFileName").Text = Path.Combine(Path.GetTempPath(), "no-such-workbook.xls");

            Assert.Empty(LoadWorkbook().TabPages);
        }

        [Fact]
        public void ColumnLettersGoOnPastZ()
        {
            MethodInfo colId = typeof(frmMain).GetMethod("GetXLSColID", BindingFlags.Instance | BindingFlags.NonPublic);

            // Worked cases: 26 gives Z, 27 wraps to AA, 28 gives AB, and 0 gives an empty string.
            Assert.Equal(new[] { "Z", "AA", "AB", "" }, new[] { 26, 27, 28, 0 }.Select(i => (string)colId.Invoke(form, new object[] { i })));
        }

        [Fact]
        public void AboutClickRaisesNoException()
        {
            Find<Button>("btnAbout").PerformClick();
        }

        [Fact]
        public void HomePageLinkOpensTheLabelsAddressInTheBrowser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cs_XLSLib.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string browser = Path.Combine(dir, "browser.sh"), opened = Path.Combine(dir, "opened.txt");
            // The script writes its first argument to a temp file and then renames it, so the poll
            // below never reads a half-written file.
            File.WriteAllText(browser, "#!/bin/sh\nprintf %s \"$1\" > " + opened + ".tmp && mv " + opened + ".tmp " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);

            LinkLabel link = Find<LinkLabel>("llHomePage");
            // OnLinkClicked is protected. It is invoked directly with the first link to raise
            // LinkClicked as a click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });

            // The browser process runs on its own, so this polls at most 50 times at 100 ms, about
            // five seconds.
            for (int i = 0; i < 50 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            Assert.Equal(link.Text, File.ReadAllText(opened));
        }
    }
}
