/*
 * Drives the downloaded-files list and the context menu the lists share on the main form. Files
 * are made in a fixed temp folder and dropped on a list by calling the control's protected
 * OnDragDrop with a file-drop DataObject. The files are then sent to the converter, removed with
 * or without deleting them from disk, and acted on from the right-click menu over each tab's list.
 * A last test checks that Exit closes the form and writes the settings file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraneLin.Tests
{
    public class DownloadedFilesTests
    {
        static string[] MakeFiles(params string[] names)
        {
            // This folder is fixed, unlike the per-test root in the converter tests, and is reused
            // across runs.
            string dir = Path.Combine(Path.GetTempPath(), "brane-downloaded");
            Directory.CreateDirectory(dir);
            // WriteAllText overwrites, so each call restores files an earlier test deleted. Each
            // file holds its own name, and the full paths come back in argument order, which later
            // asserts compare with list order.
            return names.Select(n => { string p = Path.Combine(dir, n); File.WriteAllText(p, n); return p; }).ToArray();
        }

        /// <summary>Drops the files on the control as a drag from the file manager does.</summary>
        static void Drop(Control target, string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            // OnDragDrop is protected, so it is called by name. The drop point and key state are
            // zero, and Copy is both allowed and chosen.
            Ui.Call(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void J9_DroppedFilesAreListedSentToTheConverterAndRemoved()
        {
            string[] files = MakeFiles("first.mp4", "second.mp3");
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 2;
                ListView list = Ui.Get<ListView>(form, "listViewDownloadedList");
                Drop(list, files);
                // Sub-item 5 holds the full path and sub-item 1 the extension, and rows follow the
                // drop order.
                Assert.Equal(files, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
                Assert.Equal(".mp3", list.Items[1].SubItems[1].Text);

                // Free edition: the converter takes one file; the second brings the feature dialog.
                foreach (ListViewItem item in list.Items) item.Selected = true;
                Ui.Get<ToolStripButton>(form, "SendToConverterToolStripButton").PerformClick();
                Assert.Equal(new object[] { files[0] }, Ui.Get<ListBox>(form, "listBoxFileToConvert").Items.Cast<object>());
                Assert.StartsWith("dlgProgramFeatureOptions|", ui.Seen[0]);
                // The feature dialog comes first, then the message with a count of 1 formatted
                // into SendToTransferList.
                Assert.Contains(string.Format(Properties.Resources.SendToTransferList, 1), ui.Seen[1]);

                // Remove: Yes deletes the file too, No only the row.
                list.SelectedItems.Clear();
                list.Items[0].Selected = true;
                ui.Answers.Enqueue(DialogResult.Yes);
                // After Yes the first file is gone from disk. After No the second row also goes
                // but second.mp3 stays, so the list ends empty.
                Ui.Get<ToolStripButton>(form, "removeDownloadFiletoolStripButton").PerformClick();
                Assert.False(File.Exists(files[0]));
                // Index 0 is now the second file, since the first row has been removed.
                list.Items[0].Selected = true;
                ui.Answers.Enqueue(DialogResult.No);
                Ui.Get<ToolStripButton>(form, "removeDownloadFiletoolStripButton").PerformClick();
                Assert.Empty(list.Items);
                Assert.True(File.Exists(files[1]));
                form.Close();
            }
        }

        /// <summary>Right-clicks the control as Mono does: focus, its MouseDown, then the context menu over it.</summary>
        static ContextMenuStrip RightClick(Control target)
        {
            target.Focus();
            Ui.Call(target, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            // The menu opens at the same point as the MouseDown above.
            target.ContextMenuStrip.Show(target, new Point(5, 5));
            Ui.Pump(100);
            return target.ContextMenuStrip;
        }

        static ToolStripItem Item(ContextMenuStrip menu, string name)
        {
            // The ToolStripItemCollection name indexer returns null for an unknown name, so a
            // misspelt name surfaces as a NullReferenceException in the caller.
            return menu.Items[name];
        }

        [Fact]
        public void J20_ContextMenuActsOnTheListUnderThePointer()
        {
            string[] files = MakeFiles("one.avi", "two.avi", "three.avi");
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedIndex = 1;
                // With a URL in the single-video box, Download is expected visible and enabled,
                // while Remove is hidden.
                Ui.Get<TextBox>(form, "txtSingleVideoURL").Text = "http://www.youtube.com/watch?v=abcdefghijk";
                ContextMenuStrip menu = RightClick(Ui.Get<PictureBox>(form, "pictureBoxSingleVideo"));
                Assert.True(Item(menu, "downloadToolStripMenuItem").Available && Item(menu, "downloadToolStripMenuItem").Enabled);
                Assert.False(Item(menu, "removeSelectedFromTheListToolStripMenuItem").Available);
                menu.Close();

                tabs.SelectedIndex = 2;
                ListView list = Ui.Get<ListView>(form, "listViewDownloadedList");
                Drop(list, files);
                // The same menu instance serves every control, so the earlier reference is reused.
                RightClick(list);
                Assert.False(Item(menu, "addToolStripMenuItem").Available);
                Item(menu, "selectAllToolStripMenuItem1").PerformClick();
                Assert.Equal(3, list.SelectedItems.Count);
                RightClick(list);
                ui.Answers.Enqueue(DialogResult.No);
                // No keeps all three files on disk, and every row goes because Select All picked
                // them.
                Item(menu, "removeSelectedFromTheListToolStripMenuItem").PerformClick();
                Assert.Empty(list.Items);
                Assert.True(files.All(File.Exists));

                // Items hidden or disabled for the lists above are back for the converted list; with
                // nothing selected the first entry is taken.
                tabs.SelectedIndex = 3;
                ListBox converted = Ui.Get<ListBox>(form, "listBoxConvertedFile");
                // The converted ListBox lists the dropped paths as strings, as the Skip(1)
                // comparison shows.
                Drop(converted, files);
                RightClick(converted);
                Assert.True(Item(menu, "addToolStripMenuItem").Available && Item(menu, "addToolStripMenuItem").Enabled);
                // Nothing is selected here, so Remove takes the first entry and leaves two.
                Item(menu, "removeSelectedFromTheListToolStripMenuItem").PerformClick();
                Assert.Equal(files.Skip(1), converted.Items.Cast<string>());
                RightClick(converted);
                Item(menu, "selectAllToolStripMenuItem1").PerformClick();
                Assert.Equal(2, converted.SelectedItems.Count);
                Assert.Single(ui.Seen);
                form.Close();
            }
        }

        [Fact]
        public void J20_ExitClosesTheWindowAndSavesTheSettings()
        {
            using (new Ui())
            {
                frmMain form = MainWindow.Open();
                // A distinctive keyword makes the saved value easy to find in the settings file.
                Ui.Get<TextBox>(form, "tbKeywords").Text = "kept at exit";
                Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                // IsDisposed shows that the Exit item closed the form rather than hiding it.
                Assert.True(form.IsDisposed);
                // The file is read straight after Exit returns, so the settings must be written by
                // then.
                Assert.Contains("kept at exit", File.ReadAllText(MainWindow.SettingsFile));
            }
        }
    }
}
