/*
 * Exercises search, the download list, single-video info and download, playback and the
 * free-edition limits through the main window's controls, against the local video site. Helpers
 * wrap the common steps: Open gives each test a fresh temp download folder, Search and GetInfo
 * press their buttons and wait until they are enabled again, and AddByLink raises a tile's link
 * click directly. Because results arrive asynchronously, every check waits through Ui.WaitUntil.
 * OnSlowSite runs steps against a second server process by swapping WebRequest.DefaultWebProxy and
 * restores it in a finally block. The last theory calls YoutubeProvider.getVideoFormat directly.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SearchProviders;
using Xunit;
using R = BraneLin.Properties.Resources;

namespace BraneLin.Tests
{
    /// <summary>J2 to J8 and J19's save format, against the video site stand-in.</summary>
    public class SearchDownloadTests
    {
        /// <summary>
        /// Page address prefix: expected rows are built from it, and J5 strips it to get back the
        /// video ids.
        /// </summary>
        const string Watch = "http://www.youtube.com/watch?v=";

        static string Video(string id, int itag)
        {
            // The same id and itag always build the same string, so addresses in the format table
            // can be checked by equality.
            return "http://v1.lscache.c.youtube.com/videoplayback?id=" + id + "&itag=" + itag;
        }

        /// <summary>Opens the main window with a new temp download folder.</summary>
        static frmMain Open(out string dir)
        {
            frmMain form = MainWindow.Open();
            // A Guid in the folder name keeps each test's files apart, so file checks see only
            // this test's downloads.
            dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "brane-search-" + Guid.NewGuid().ToString("N"))).FullName;
            Ui.Get<ToolStripTextBox>(form, "txtDefaultDownloadFolder").Text = dir;
            return form;
        }

        /// <summary>
        /// Types the words and presses Preview, then returns the panel holding the result tiles.
        /// </summary>
        static Panel Search(frmMain form, string words)
        {
            Ui.Get<TextBox>(form, "tbKeywords").Text = words;
            Ui.Get<Button>(form, "btnSeePreview").PerformClick();
            Panel panel = Ui.Get<Panel>(form, "previewPanel");
            // Both the button coming back and at least one tile are needed; a search that returns
            // nothing times out here and fails the assertion.
            Assert.True(Ui.WaitUntil(() => Ui.Get<Button>(form, "btnSeePreview").Enabled && panel.Controls.Count > 0));
            return panel;
        }

        static void AddByLink(PreviewControl tile)
        {
            LinkLabel link = Ui.Get<LinkLabel>(tile, "linkLabelAddToDownloadList");
            // OnLinkClicked with the tile's first link raises LinkClicked as a user click would,
            // with no mouse input.
            Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        static string[] Row(ListView list, int i)
        {
            // Returns the text of every column of row i, so a whole row can be compared with one
            // array.
            return list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Copies one screen pixel, which shows whether the thumbnail has actually been painted and
        /// not just assigned to the PictureBox.
        /// </summary>
        static int ScreenPixel(Point at)
        {
            using (Bitmap pixel = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(pixel))
                    g.CopyFromScreen(at, Point.Empty, pixel.Size);
                return pixel.GetPixel(0, 0).ToArgb();
            }
        }

        static ComboBox GetInfo(frmMain form, string url)
        {
            // The single-file tab is selected first, before the address is typed and Get Info
            // pressed.
            Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tabPageSingleFile");
            Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = url;
            Ui.Get<Button>(form, "btnGetSingleVideoInfo").PerformClick();
            // The button coming back marks the end of the request, whether it succeeded or not.
            Assert.True(Ui.WaitUntil(() => Ui.Get<Button>(form, "btnGetSingleVideoInfo").Enabled));
            return Ui.Get<ComboBox>(form, "cbAvailableSingleFileFormat");
        }

        [Fact]
        public void J2_SearchShowsATileWithThumbnailAndTitlePerMatchingVideo()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                Ui.Get<Button>(form, "btnSeePreview").PerformClick();
                // With no keywords, pressing Preview only shows the EnterKeywords message.
                Assert.True(ui.SawText(R.EnterKeywords));

                // Three searches: each must hand its connection back for the next. The first is
                // started with Enter, and Enter again while it runs does nothing.
                TextBox words = Ui.Get<TextBox>(form, "tbKeywords");
                words.Text = "guitar";
                Ui.Call(words, "OnKeyPress", new KeyPressEventArgs('\r'));
                Ui.Call(words, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.True(Ui.WaitUntil(() => Ui.Get<Button>(form, "btnSeePreview").Enabled));
                Assert.Equal(5, Ui.Get<Panel>(form, "previewPanel").Controls.Count);
                // A start of 2 skips the first match, so the first tile is bR4tY8uIo2B, the second
                // video of the earlier guitar list.
                Ui.Get<NumericUpDown>(form, "numericUpDownStart").Value = 2;
                Assert.Equal("bR4tY8uIo2B", ((PreviewControl)Search(form, "guitar").Controls[0]).videoID);
                Ui.Get<NumericUpDown>(form, "numericUpDownStart").Value = 1;
                // Mixed case and an extra word; the three ids below are the expected matches, in
                // this order.
                Panel panel = Search(form, "GUITAR video");
                PreviewControl[] tiles = panel.Controls.Cast<PreviewControl>().ToArray();
                Assert.Equal(new[] { "aG7kP2xQm1A", "cW9eR3tYu3C", "Bc0dE9fG8hI" }, tiles.Select(t => t.videoID));
                PictureBox thumb = Ui.Get<PictureBox>(tiles[2], "pictureBox");
                int colour = ((Bitmap)thumb.Image).GetPixel(60, 45).ToArgb();
                // The colour at (60, 45) of the loaded bitmap must appear at the same point on
                // screen, with a wait limit of 3000.
                Assert.True(Ui.WaitUntil(() => ScreenPixel(thumb.PointToScreen(new Point(60, 45))) == colour, 3000));
                Assert.Equal("Guitar Tuning Video in Two Minutes", Ui.Get<TextBox>(tiles[1], "textBoxCaption").Text);
                form.Close();
            }
        }

        /// <summary>J3, J19: saved in the chosen format (FLV 480p) or, lacking it, the best offered.</summary>
        [Fact]
        public void J3_DownloadSelectedSavesTheTickedVideosInTheChosenFormatOrTheBestOffered()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                // The enum value serves as the combo index, which holds only while the list
                // follows the enum's order.
                Ui.Get<ToolStripComboBox>(form, "cbDefaultSaveFormat").SelectedIndex = (int)ENUMSaveAs.FLVHD480p;
                Panel panel = Search(form, "guitar");
                foreach (PreviewControl tile in panel.Controls.Cast<PreviewControl>().Take(2))
                    Ui.Call(tile.checkBoxSelectedVideo, "OnClick", EventArgs.Empty);
                Ui.Get<ToolStripButton>(form, "btnDownloadSelected").PerformClick();

                Assert.True(Ui.WaitUntil(() => ui.SawText(R.DownloadOver)));
                ListView rows = Ui.Get<ListView>(form, "listViewFileToDownload");
                Assert.Equal(new[] { "Acoustic Guitar Lesson Video for Beginners", Watch + "aG7kP2xQm1A", R.DownloadCompleted }, Row(rows, 0));
                string flv = Path.Combine(dir, "Acoustic Guitar Lesson Video for Beginners.flv");
                string mp4 = Path.Combine(dir, "Electric Guitar Solo Live.mp4");
                ListView done = Ui.Get<ListView>(form, "listViewDownloadedList");
                // Column 5 has backslashes turned into slashes and is made a full path, so the
                // comparison holds whatever separator the window writes. The second tile is
                // expected as .mp4 under HD720p, the fallback case.
                Assert.Equal(new[] { R.HD480p + flv, R.HD720p + mp4 }, done.Items.Cast<ListViewItem>().Select(i => i.Text + Path.GetFullPath(i.SubItems[5].Text.Replace('\\', '/'))));
                // The saved bytes must equal what the site serves for itag 35 of that video, so
                // the format is checked, not just the file name.
                Assert.Equal(new WebClient().DownloadData(Video("aG7kP2xQm1A", 35)), File.ReadAllBytes(flv));

                // A backslash in the title is no folder: the file is saved in the chosen one.
                Ui.Call(Search(form, "tribute").Controls[0].Controls["checkBoxSelectedVideo"], "OnClick", EventArgs.Empty);
                Ui.Get<ToolStripButton>(form, "btnDownloadSelected").PerformClick();
                // Counting DownloadOver entries waits for the second batch, since the first one is
                // already in ui.Seen.
                Assert.True(Ui.WaitUntil(() => ui.Seen.Count(s => s.Contains(R.DownloadOver)) == 2));
                Assert.True(File.Exists(Path.Combine(dir, "AC DC Tribute Concert.mp4")));
                form.Close();
            }
        }

        /// <summary>J5: links add rows, Delete drops one, Start downloads the rows not completed.</summary>
        [Fact]
        public void J5_DownloadListAddsRemovesAndDownloadsRowsNotYetCompleted()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                PreviewControl[] tiles = Search(form, "guitar").Controls.Cast<PreviewControl>().ToArray();
                ListView rows = Ui.Get<ListView>(form, "listViewFileToDownload");
                ListView done = Ui.Get<ListView>(form, "listViewDownloadedList");
                AddByLink(tiles[0]);
                AddByLink(tiles[1]);
                AddByLink(tiles[2]);
                Assert.Equal(new[] { "Electric Guitar Solo Live", Watch + "bR4tY8uIo2B", R.ToDownload }, Row(rows, 1));
                rows.Items[1].Selected = true;
                // Delete goes through OnKeyDown with row 1 selected and removes only that row.
                Ui.Call(rows, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                // Only the first and third videos remain, compared by the ids after the Watch
                // prefix.
                Assert.Equal(new[] { "aG7kP2xQm1A", "cW9eR3tYu3C" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Substring(Watch.Length)));

                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Assert.True(Ui.WaitUntil(() => ui.SawText(R.DownloadOver)));
                // Both remaining rows were downloaded.
                Assert.Equal(2, done.Items.Count);
                AddByLink(tiles[3]);
                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Assert.True(Ui.WaitUntil(() => ui.Seen.Count(s => s.Contains(R.DownloadOver)) == 2));
                // The second Start fetches only the new row, so the downloaded list grows by one,
                // from 2 to 3.
                Assert.Equal(3, done.Items.Count);
                Assert.All(rows.Items.Cast<ListViewItem>(), i => Assert.Equal(R.DownloadCompleted, i.SubItems[2].Text));
                Assert.True(File.Exists(Path.Combine(dir, "Jazz Guitar Chords Explained.flv")));

                // Stop part-way: the partial file is not listed as downloaded.
                OnSlowSite(() =>
                {
                    AddByLink(tiles[4]);
                    Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                    Assert.True(Ui.WaitUntil(() => Row(rows, 3)[2] != R.ToDownload));
                    Ui.Get<ToolStripButton>(form, "cancelToolStripButton").PerformClick();
                    Assert.True(Ui.WaitUntil(() => ui.SawText(R.DownloadCancelled)));
                    // Pumping messages for a while lets any late completion arrive, so the count
                    // below isn't passed merely by checking early.
                    Ui.Pump(1000);
                    Assert.Equal(3, done.Items.Count);
                    Assert.Equal(R.DownloadCancelled, Row(rows, 3)[2]);
                });
                form.Close();
            }
        }

        /// <summary>J2, J4, J5, J3: max results, Download All, five rows, one batch at a time.</summary>
        [Fact]
        public void FreeEditionLimitsStay()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                Panel panel = Search(form, "video");
                NumericUpDown max = Ui.Get<NumericUpDown>(form, "tbMaxResults");
                max.Value = 16;
                // 16 is one over the limit and is set back to 15.
                Assert.Equal(15, max.Value);
                Ui.Get<ToolStripButton>(form, "btnDownloadAll").PerformClick();
                foreach (PreviewControl tile in panel.Controls.Cast<PreviewControl>().Take(6))
                    AddByLink(tile);
                ListView rows = Ui.Get<ListView>(form, "listViewFileToDownload");
                Assert.Equal(5, rows.Items.Count);
                // isProcessing is set around the Start click so the window treats a batch as
                // already running. It is cleared right after so the checks below run on a usable
                // window.
                Ui.Set(form, "isProcessing", true);
                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Ui.Set(form, "isProcessing", false);
                Ui.Pump(300);
                // Four feature dialogs are expected: one for max results, one for Download All,
                // one for the sixth row and one for the second batch. The empty folder below shows
                // none of them downloaded anything.
                Assert.Equal(4, ui.Seen.Count(s => s.StartsWith("dlgProgramFeatureOptions|")));
                Assert.Empty(Directory.GetFiles(dir));

                // A tile ticked and unticked by its menu leaves the count as it was: a sixth tick is refused.
                PreviewControl[] tiles = panel.Controls.Cast<PreviewControl>().ToArray();
                tiles[0].addToDownloadListToolStripMenuItem.PerformClick();
                Ui.Get<ToolStripMenuItem>(tiles[0], "removeFromDownloadListToolStripMenuItem").PerformClick();
                foreach (PreviewControl tile in tiles.Skip(1).Take(6))
                    Ui.Call(tile.checkBoxSelectedVideo, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { true, true, true, true, true, false }, tiles.Skip(1).Take(6).Select(t => t.checkBoxSelectedVideo.Checked));
                form.Close();
            }
        }

        [Fact]
        public void J6_GetInfoFillsTheFormatTableAndListWithTheSaveFormatPreselected()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                // FLVHD360p is chosen so the format list is expected to show that entry once the
                // info arrives.
                Ui.Get<ToolStripComboBox>(form, "cbDefaultSaveFormat").SelectedIndex = (int)ENUMSaveAs.FLVHD360p;
                ComboBox formats = GetInfo(form, Watch + "aG7kP2xQm1A");
                ListView table = Ui.Get<ListView>(form, "listViewSingleVideoFileInfo");
                Assert.Equal("Acoustic Guitar Lesson Video for Beginners", Ui.Get<Label>(form, "lblSinbleTitle").Text);
                Assert.True(Ui.WaitUntil(() => Ui.Get<PictureBox>(form, "pictureBoxSingleVideo").Image != null));
                // Nine entries, one for each row of the format table that the provider fills.
                Assert.Equal(9, formats.Items.Count);
                Assert.Equal(R.FLVHD360p, formats.Text);
                // For this video, every table row must show a size in MB and Available.
                Assert.All(table.Items.Cast<ListViewItem>(), i => Assert.True(i.SubItems[3].Text.EndsWith(" MB") && i.SubItems[4].Text == R.Available));

                // The second video offers no formats. The list is emptied, download stays disabled
                // and the availability column is blank, so nothing from the first video remains.
                GetInfo(form, Watch + "yO8pL4kJh5Y");
                Assert.Empty(formats.Items);
                Assert.False(Ui.Get<Button>(form, "btnDownloadSingleFile").Enabled);
                Assert.All(table.Items.Cast<ListViewItem>(), i => Assert.Equal("", i.SubItems[4].Text));

                // Text that isn't an address gives CheckURL and leaves the field editable. An
                // empty field then disables Get Info.
                GetInfo(form, "no address");
                Assert.True(ui.SawText(R.CheckURL));
                Assert.True(Ui.Get<TextBox>(form, "txtSingleVideoURL").Enabled);
                Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = "";
                Assert.False(Ui.Get<Button>(form, "btnGetSingleVideoInfo").Enabled);
                form.Close();
            }
        }

        /// <summary>Runs the steps against a slowed stand-in, to pause and stop part-way.</summary>
        static void OnSlowSite(Action steps)
        {
            // Port 0 lets the OS pick a free port. The listener is stopped at once so the server
            // process can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server script from the stubs folder is started with that port and a rate of 200;
            // python3 must be on the PATH.
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(VideoSite.Root, "stubs", "videosite", "server.py") + "\" " + port + " --rate 200");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            // The previous proxy is kept so the finally block can restore it even if steps throws.
            IWebProxy site = WebRequest.DefaultWebProxy;
            using (Process slow = Process.Start(info))
                try
                {
                    slow.ErrorDataReceived += delegate { };
                    // Standard error is read asynchronously into an empty handler, which drains
                    // the pipe so the server never blocks writing to it.
                    slow.BeginErrorReadLine();
                    // Connecting until it succeeds waits for the server to listen before any
                    // request is sent.
                    Assert.True(Ui.WaitUntil(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } }));
                    // From here, web requests that use the default proxy go through the slow
                    // server.
                    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                    steps();
                }
                finally
                {
                    // Kill ends the server even when a step failed; the using block then disposes
                    // the Process object.
                    slow.Kill();
                    WebRequest.DefaultWebProxy = site;
                }
        }

        /// <summary>J7: Pause keeps the partial file, Resume completes it; Cancel after Pause deletes it.</summary>
        [Fact]
        public void J7_SingleDownloadPausesResumesAndCancels()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                // The whole file is fetched from the normal site before the proxy swap, as the
                // reference for the resumed download.
                byte[] whole = new WebClient().DownloadData(Video("aG7kP2xQm1A", 22));
                string file = Path.Combine(dir, "Acoustic Guitar Lesson Video for Beginners.mp4");
                OnSlowSite(() =>
                {
                    GetInfo(form, Watch + "aG7kP2xQm1A");
                    Button download = Ui.Get<Button>(form, "btnDownloadSingleFile");
                    Button pause = Ui.Get<Button>(form, "btnPauseResume");
                    ProgressBar bar = Ui.Get<ProgressBar>(form, "progressBarSingleDownload");
                    Label text = Ui.Get<Label>(form, "labelSinleFileDownloadPercent");
                    download.PerformClick();
                    // Waiting for the bar to reach 10 makes sure part of the file exists before
                    // Pause is pressed.
                    Assert.True(Ui.WaitUntil(() => bar.Value >= 10));
                    pause.PerformClick();
                    Ui.Pump(500);
                    Assert.Empty(ui.Seen);
                    Assert.Equal(R.Resume, pause.Text);
                    // The partial file has at least one byte and lacks at least one.
                    Assert.InRange(new FileInfo(file).Length, 1, whole.Length - 1);
                    pause.PerformClick();
                    Assert.True(Ui.WaitUntil(() => ui.SawText(R.FileDownloaded)));
                    Assert.Equal(whole, File.ReadAllBytes(file));
                    // Received and total are shown as byte counts divided by 1000 with integer
                    // division, then 100. For example, 2,500,000 bytes gives 2500, 2500, 100.
                    Assert.Equal(string.Format(R.DownloadProgressionParameters3, whole.Length / 1000, whole.Length / 1000, 100), text.Text);
                    Assert.Single(Ui.Get<ListView>(form, "listViewDownloadedList").Items);

                    // The file and the messages are cleared so the second round starts fresh and
                    // SawText sees only its own messages.
                    File.Delete(file);
                    ui.Seen.Clear();
                    download.PerformClick();
                    Assert.True(Ui.WaitUntil(() => bar.Value >= 10));
                    pause.PerformClick();
                    Ui.Get<Button>(form, "btnCancelSingleFileDownload").PerformClick();
                    // Cancel after Pause must remove the partial file.
                    Assert.True(Ui.WaitUntil(() => !File.Exists(file)));
                    download.PerformClick();
                    Assert.True(Ui.WaitUntil(() => ui.SawText(R.FileDownloaded)));
                    // A download after Cancel starts over and ends with the full length.
                    Assert.Equal(whole.Length, new FileInfo(file).Length);
                });
                form.Close();
            }
        }

        /// <summary>J7: a partial file of 2 GB that the site can't continue ends as a failed download, not listed.</summary>
        [Fact]
        public void J7_ResumingFromATwoGigabytePartialFileReportsTheFailureAndListsNothing()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                string file = Path.Combine(dir, "Acoustic Guitar Lesson Video for Beginners.mp4");
                using (FileStream partial = File.Create(file))
                    partial.SetLength(1L << 31);
                GetInfo(form, Watch + "aG7kP2xQm1A");
                // The file already sits where the download would go, so the window tries to
                // continue it and is expected to report DownloadFailed.
                Ui.Get<Button>(form, "btnDownloadSingleFile").PerformClick();
                Assert.True(Ui.WaitUntil(() => ui.SawText(R.DownloadFailed)));
                Assert.False(ui.SawText(R.FileDownloaded));
                Assert.Empty(Ui.Get<ListView>(form, "listViewDownloadedList").Items);
                // The button is enabled again, so another attempt is possible.
                Assert.True(Ui.Get<Button>(form, "btnDownloadSingleFile").Enabled);
                File.Delete(file);
                form.Close();
            }
        }

        /// <summary>J8: tile double-click, list Play and single thumbnail open the player.</summary>
        [Fact]
        public void J8_PlayOpensThePlayerForTheVideo()
        {
            using (new Ui())
            {
                frmMain form = MainWindow.Open();
                PreviewControl[] tiles = Search(form, "guitar").Controls.Cast<PreviewControl>().ToArray();
                // Double-clicking tiles[1]'s thumbnail opens the first player. The list's Play and
                // the single-file thumbnail click open the other two, in the order the ids are
                // asserted.
                Ui.Call(Ui.Get<PictureBox>(tiles[1], "pictureBox"), "OnDoubleClick", EventArgs.Empty);
                AddByLink(tiles[2]);
                Ui.Get<ToolStripButton>(form, "playSelectedDownloadListItem").PerformClick();
                Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tabPageSingleFile");
                Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = Watch + "dJ2hK5lMn4D";
                Ui.Call(Ui.Get<PictureBox>(form, "pictureBoxSingleVideo"), "OnClick", EventArgs.Empty);
                dlgVideoPlayer[] players = Application.OpenForms.OfType<dlgVideoPlayer>().ToArray();
                Assert.Equal(new[] { "bR4tY8uIo2B", "cW9eR3tYu3C", "dJ2hK5lMn4D" }, players.Select(p => p.FileName));
                Assert.All(players, p => Assert.True(p.Visible));
                foreach (dlgVideoPlayer p in players) p.Close();
                form.Close();
            }
        }

        /// <summary>Each itag's row gets its address ("5|" not inside "35|"), and a size if it answers.</summary>
        [Theory]
        [InlineData("35,5")]
        [InlineData("5,35,22")]
        [InlineData("13,6,34")]
        public void FormatTableTakesEachItagsAddressAndSize(string itags)
        {
            // The site is started because the sizes in column 2 are requested from it.
            VideoSite.Start();
            string[] map = itags.Split(',');
            int[] offered = { 22, 34, 18, 5 };
            // content is a comma-separated list of itag|address pairs ending in a comma. For
            // "35,5" it is 35|…itag=35,5|…itag=5, followed by a comma.
            string content = string.Join(",", map.Select(t => t + "|" + Video("bR4tY8uIo2B", int.Parse(t)))) + ",";
            YoutubeProvider provider = new YoutubeProvider();
            // getVideoFormat takes content by ref and fills videoFormats: nine rows with the itag
            // in column 0, the address in 1 and the size in 2.
            provider.getVideoFormat(ref content);
            for (int row = 0; row < 9; row++)
            {
                string itag = provider.videoFormats[row, 0];
                bool listed = map.Contains(itag);
                // A listed itag must get exactly its own address, so 5 in "35,5" doesn't take the
                // text following "35|". An unlisted itag must get null.
                Assert.Equal(listed ? Video("bR4tY8uIo2B", int.Parse(itag)) : null, provider.videoFormats[row, 1]);
                bool sized = listed && offered.Contains(int.Parse(itag));
                // A size in MB is expected only for listed itags that are among 22, 34, 18 and 5;
                // every other row reads NotAvailable. For "13,6,34", only 34 gets a size.
                Assert.True(sized ? provider.videoFormats[row, 2].EndsWith(" MB") : provider.videoFormats[row, 2] == R.NotAvailable);
            }
        }
    }
}
