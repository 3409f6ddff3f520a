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

namespace BraneLin.Tests
{
    /// <summary>J2 to J8 and J19's save format, against the video site stand-in.</summary>
    public class SearchDownloadTests
    {
        const string Watch = "http://www.youtube.com/watch?v=";

        static string Video(string id, int itag)
        {
            return "http://v1.lscache.c.youtube.com/videoplayback?id=" + id + "&itag=" + itag;
        }

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "brane-search-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Opens the main window with the download folder set to a new temp folder.</summary>
        static frmMain Open(out string dir)
        {
            frmMain form = MainWindow.Open();
            dir = NewFolder();
            Ui.Get<ToolStripTextBox>(form, "txtDefaultDownloadFolder").Text = dir;
            return form;
        }

        static Panel Search(frmMain form, string words)
        {
            Ui.Get<TextBox>(form, "tbKeywords").Text = words;
            Ui.Get<Button>(form, "btnSeePreview").PerformClick();
            Panel panel = Ui.Get<Panel>(form, "previewPanel");
            Assert.True(Ui.WaitUntil(() => Ui.Get<Button>(form, "btnSeePreview").Enabled && panel.Controls.Count > 0));
            return panel;
        }

        static void AddByLink(PreviewControl tile)
        {
            LinkLabel link = Ui.Get<LinkLabel>(tile, "linkLabelAddToDownloadList");
            Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        static string[] Row(ListView list, int i)
        {
            return list.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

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
            Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tabPageSingleFile");
            Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = url;
            Ui.Get<Button>(form, "btnGetSingleVideoInfo").PerformClick();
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
                Assert.True(ui.SawText(Properties.Resources.EnterKeywords));

                // Three searches: each must hand its connection back for the next.
                Assert.Equal(5, Search(form, "guitar").Controls.Count);
                Ui.Get<NumericUpDown>(form, "numericUpDownStart").Value = 2;
                Assert.Equal("bR4tY8uIo2B", ((PreviewControl)Search(form, "guitar").Controls[0]).videoID);
                Ui.Get<NumericUpDown>(form, "numericUpDownStart").Value = 1;
                Panel panel = Search(form, "GUITAR video");
                PreviewControl[] tiles = panel.Controls.Cast<PreviewControl>().ToArray();
                Assert.Equal(new[] { "aG7kP2xQm1A", "cW9eR3tYu3C", "Bc0dE9fG8hI" }, tiles.Select(t => t.videoID));
                PictureBox thumb = Ui.Get<PictureBox>(tiles[2], "pictureBox");
                int colour = ((Bitmap)thumb.Image).GetPixel(60, 45).ToArgb();
                Assert.True(Ui.WaitUntil(() => ScreenPixel(thumb.PointToScreen(new Point(60, 45))) == colour, 3000));
                Assert.Equal("Guitar Tuning Video in Two Minutes", Ui.Get<TextBox>(tiles[1], "textBoxCaption").Text);
                Assert.True(Ui.Get<ToolStripButton>(form, "btnDownloadAll").Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// J3 and J19: two ticked tiles are saved with the chosen format when the video has it
        /// (FLV 480p) and the best one it has when it hasn't (MP4 720p).
        /// </summary>
        [Fact]
        public void J3_DownloadSelectedSavesTheTickedVideosInTheChosenFormatOrTheBestOffered()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                Ui.Get<ToolStripComboBox>(form, "cbDefaultSaveFormat").SelectedIndex = (int)ENUMSaveAs.FLVHD480p;
                Panel panel = Search(form, "guitar");
                foreach (PreviewControl tile in panel.Controls.Cast<PreviewControl>().Take(2))
                    Ui.Call(tile.checkBoxSelectedVideo, "OnClick", EventArgs.Empty);
                Ui.Get<ToolStripButton>(form, "btnDownloadSelected").PerformClick();

                Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.DownloadOver)));
                ListView rows = Ui.Get<ListView>(form, "listViewFileToDownload");
                Assert.Equal(new[] { "Acoustic Guitar Lesson Video for Beginners", Watch + "aG7kP2xQm1A", Properties.Resources.DownloadCompleted }, Row(rows, 0));
                Assert.Equal(Properties.Resources.DownloadCompleted, Row(rows, 1)[2]);
                string flv = Path.Combine(dir, "Acoustic Guitar Lesson Video for Beginners.flv");
                string mp4 = Path.Combine(dir, "Electric Guitar Solo Live.mp4");
                ListView done = Ui.Get<ListView>(form, "listViewDownloadedList");
                Assert.Equal(2, done.Items.Count);
                Assert.Equal(Properties.Resources.HD480p, Row(done, 0)[0]);
                Assert.Equal(Properties.Resources.HD720p, Row(done, 1)[0]);
                Assert.Equal(new[] { flv, mp4 }, done.Items.Cast<ListViewItem>().Select(i => Path.GetFullPath(i.SubItems[5].Text.Replace('\\', '/'))));
                Assert.Equal(new WebClient().DownloadData(Video("aG7kP2xQm1A", 35)), File.ReadAllBytes(flv));
                Assert.Equal(new WebClient().DownloadData(Video("bR4tY8uIo2B", 22)), File.ReadAllBytes(mp4));
                form.Close();
            }
        }

        /// <summary>
        /// J5: the link adds rows; Delete drops the selected one; Start downloads them, and a
        /// second Start only the row added since.
        /// </summary>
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
                Assert.Equal(new[] { "Electric Guitar Solo Live", Watch + "bR4tY8uIo2B", Properties.Resources.ToDownload }, Row(rows, 1));
                rows.Items[1].Selected = true;
                Ui.Call(rows, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "aG7kP2xQm1A", "cW9eR3tYu3C" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Substring(Watch.Length)));

                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.DownloadOver)));
                Assert.Equal(2, done.Items.Count);
                AddByLink(tiles[3]);
                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Assert.True(Ui.WaitUntil(() => ui.Seen.Count(s => s.Contains(Properties.Resources.DownloadOver)) == 2));
                Assert.Equal(3, done.Items.Count);
                Assert.All(rows.Items.Cast<ListViewItem>(), i => Assert.Equal(Properties.Resources.DownloadCompleted, i.SubItems[2].Text));
                Assert.True(File.Exists(Path.Combine(dir, "Jazz Guitar Chords Explained.flv")));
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
                Assert.Equal(15, max.Value);
                Ui.Get<ToolStripButton>(form, "btnDownloadAll").PerformClick();
                foreach (PreviewControl tile in panel.Controls.Cast<PreviewControl>().Take(6))
                    AddByLink(tile);
                ListView rows = Ui.Get<ListView>(form, "listViewFileToDownload");
                Assert.Equal(5, rows.Items.Count);
                Ui.Set(form, "isProcessing", true);
                Ui.Get<ToolStripButton>(form, "startDownloadDownloadList").PerformClick();
                Ui.Set(form, "isProcessing", false);
                Ui.Pump(300);
                Assert.Equal(4, ui.Seen.Count(s => s.StartsWith("dlgProgramFeatureOptions|")));
                Assert.All(rows.Items.Cast<ListViewItem>(), i => Assert.Equal(Properties.Resources.ToDownload, i.SubItems[2].Text));
                Assert.Empty(Directory.GetFiles(dir));
                form.Close();
            }
        }

        [Fact]
        public void J6_GetInfoFillsTheFormatTableAndListWithTheSaveFormatPreselected()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                Ui.Get<ToolStripComboBox>(form, "cbDefaultSaveFormat").SelectedIndex = (int)ENUMSaveAs.FLVHD360p;
                ComboBox formats = GetInfo(form, Watch + "aG7kP2xQm1A");
                ListView table = Ui.Get<ListView>(form, "listViewSingleVideoFileInfo");
                Assert.Equal("Acoustic Guitar Lesson Video for Beginners", Ui.Get<Label>(form, "lblSinbleTitle").Text);
                Assert.True(Ui.WaitUntil(() => Ui.Get<PictureBox>(form, "pictureBoxSingleVideo").Image != null));
                Assert.Equal(9, formats.Items.Count);
                Assert.Equal(Properties.Resources.FLVHD360p, formats.Text);
                Assert.All(table.Items.Cast<ListViewItem>(), i => Assert.EndsWith(" MB", i.SubItems[3].Text));
                Assert.All(table.Items.Cast<ListViewItem>(), i => Assert.Equal(Properties.Resources.Available, i.SubItems[4].Text));

                GetInfo(form, Watch + "yO8pL4kJh5Y");
                Assert.Empty(formats.Items);
                Assert.False(Ui.Get<Button>(form, "btnDownloadSingleFile").Enabled);
                Assert.All(table.Items.Cast<ListViewItem>(), i => Assert.Equal("", i.SubItems[4].Text));

                GetInfo(form, "no address");
                Assert.True(ui.SawText(Properties.Resources.CheckURL));
                Assert.True(Ui.Get<TextBox>(form, "txtSingleVideoURL").Enabled);
                Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = "";
                Assert.False(Ui.Get<Button>(form, "btnGetSingleVideoInfo").Enabled);
                form.Close();
            }
        }

        /// <summary>A slowed stand-in, so a download can be paused and cancelled part-way.</summary>
        static Process StartSlowSite()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(VideoSite.Root, "stubs", "videosite", "server.py") + "\" " + port + " --rate 200");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            Process site = Process.Start(info);
            site.ErrorDataReceived += delegate { };
            site.BeginErrorReadLine();
            Assert.True(Ui.WaitUntil(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } }));
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            return site;
        }

        /// <summary>
        /// J7 on a slowed site: Download, then Pause keeps a partial file without a failure,
        /// Resume goes on from it to the whole file; a paused then cancelled download is deleted,
        /// and the next Download runs to the end.
        /// </summary>
        [Fact]
        public void J7_SingleDownloadPausesResumesAndCancels()
        {
            using (Ui ui = new Ui())
            {
                string dir;
                frmMain form = Open(out dir);
                IWebProxy site = WebRequest.DefaultWebProxy;
                byte[] whole = new WebClient().DownloadData(Video("aG7kP2xQm1A", 22));
                string file = Path.Combine(dir, "Acoustic Guitar Lesson Video for Beginners.mp4");
                Process slow = StartSlowSite();
                try
                {
                    GetInfo(form, Watch + "aG7kP2xQm1A");
                    Button download = Ui.Get<Button>(form, "btnDownloadSingleFile");
                    Button pause = Ui.Get<Button>(form, "btnPauseResume");
                    ProgressBar bar = Ui.Get<ProgressBar>(form, "progressBarSingleDownload");
                    Label text = Ui.Get<Label>(form, "labelSinleFileDownloadPercent");
                    download.PerformClick();
                    Assert.True(Ui.WaitUntil(() => bar.Value >= 10));
                    pause.PerformClick();
                    Ui.Pump(500);
                    Assert.Empty(ui.Seen);
                    Assert.Equal(Properties.Resources.Resume, pause.Text);
                    Assert.InRange(new FileInfo(file).Length, 1, whole.Length - 1);
                    pause.PerformClick();
                    Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.FileDownloaded)));
                    Assert.Equal(whole, File.ReadAllBytes(file));
                    Assert.Equal(string.Format(Properties.Resources.DownloadProgressionParameters3, whole.Length / 1000, whole.Length / 1000, 100), text.Text);
                    Assert.Single(Ui.Get<ListView>(form, "listViewDownloadedList").Items);

                    File.Delete(file);
                    ui.Seen.Clear();
                    download.PerformClick();
                    Assert.True(Ui.WaitUntil(() => bar.Value >= 10));
                    pause.PerformClick();
                    Ui.Get<Button>(form, "btnCancelSingleFileDownload").PerformClick();
                    Assert.True(Ui.WaitUntil(() => !File.Exists(file)));
                    download.PerformClick();
                    Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.FileDownloaded)));
                    Assert.Equal(whole.Length, new FileInfo(file).Length);
                    Assert.DoesNotContain(ui.Seen, s => s.Contains(Properties.Resources.DownloadFailed));
                }
                finally
                {
                    slow.Kill();
                    WebRequest.DefaultWebProxy = site;
                }
                form.Close();
            }
        }

        /// <summary>J8: a tile's double-click, the download list's Play and the single video's
        /// thumbnail each open the player for their video.</summary>
        [Fact]
        public void J8_PlayOpensThePlayerForTheVideo()
        {
            using (new Ui())
            {
                frmMain form = MainWindow.Open();
                PreviewControl[] tiles = Search(form, "guitar").Controls.Cast<PreviewControl>().ToArray();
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

        /// <summary>
        /// getVideoFormat fills a row's address for each itag in the map, "5|" never matching
        /// inside "35|"; a row gets a size only when its address answers, else stays Not Available.
        /// </summary>
        [Theory]
        [InlineData("35,5")]
        [InlineData("5,35,22")]
        [InlineData("13,6,34")]
        public void FormatTableTakesEachItagsAddressAndSize(string itags)
        {
            VideoSite.Start();
            string[] map = itags.Split(',');
            int[] offered = { 22, 34, 18, 5 };
            string content = string.Join(",", map.Select(t => t + "|" + Video("bR4tY8uIo2B", int.Parse(t)))) + ",";
            YoutubeProvider provider = new YoutubeProvider();
            provider.getVideoFormat(ref content);
            for (int row = 0; row < 9; row++)
            {
                string itag = provider.videoFormats[row, 0];
                bool listed = map.Contains(itag);
                Assert.Equal(listed ? Video("bR4tY8uIo2B", int.Parse(itag)) : null, provider.videoFormats[row, 1]);
                bool sized = listed && offered.Contains(int.Parse(itag));
                Assert.Equal(sized, provider.videoFormats[row, 2].EndsWith(" MB"));
                Assert.Equal(sized, provider.videoFormats[row, 2] != Properties.Resources.NotAvailable);
            }
        }
    }
}
