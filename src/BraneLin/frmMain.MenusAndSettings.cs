/*
 * Handles the main form's right-click menu, toolbar buttons, file lists, drag and drop, saving and
 * loading settings, and switching the UI language. Menu handlers choose their target list from
 * keyboard focus or from currentItem, which the MouseDown handlers set. They then call the same
 * routines the toolbar buttons and double-click handlers use. Settings pass between the controls
 * and mySetting: LoadSettings reads the XML file into mySetting and copies it onto the controls,
 * and SaveSettings copies the controls back and rewrites the file. Changing language saves
 * settings, sets the thread's UI culture and reapplies localized resources to named controls,
 * columns and toolstrip and menu items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using System.Xml.Serialization;
using System.Collections.Generic;
using BraneLin.Properties;
using System.Xml;
using System.Management;
using QUARITIX;
using Microsoft.Win32;


namespace BraneLin
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each list sets its own menu items visible or enabled; every item is first shown and
        /// enabled again, so what one list hides or disables does not carry over to another.
        /// currentItem is the name set by the last MouseDown handler, and it covers the case where
        /// the right click did not move focus. Because the branches are tested in order, a focused
        /// list wins over a stale currentItem.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Resetting every item first matters because the branches below only hide or disable
            // items. Without this, an item hidden for one list would stay hidden the next time the
            // menu opens over another list.
            foreach (ToolStripItem menuItem in contextMenuStrip1.Items)
            {
                menuItem.Visible = true;
                menuItem.Enabled = true;
            }
            if (listBoxFileToConvert.Focused || currentItem == "listBoxFileToConvert")
            {
                // Selecting the first entry when nothing is selected lets Play and Remove act on
                // something right away. This happens while the menu is still opening.
                if (listBoxFileToConvert.Items.Count>0 && listBoxFileToConvert.SelectedItems.Count==0)
                    listBoxFileToConvert.SelectedIndex = 0;
                playWithDefaultPlayerToolStripMenuItem.Enabled = listBoxFileToConvert.SelectedItems.Count > 0;
                downloadToolStripMenuItem.Visible = false;
                selectAllToolStripMenuItem1.Visible = true;
                removeSelectedFromTheListToolStripMenuItem.Enabled = listBoxFileToConvert.SelectedItems.Count > 0;
                selectAllToolStripMenuItem1.Enabled = listBoxFileToConvert.Items.Count > 0;
            }
            else if (listBoxConvertedFile.Focused || currentItem == "listBoxConvertedFile")
            {
                if (listBoxConvertedFile.Items.Count > 0 && listBoxConvertedFile.SelectedItems.Count == 0)
                    listBoxConvertedFile.SelectedIndex = 0;

                downloadToolStripMenuItem.Visible = false;
                selectAllToolStripMenuItem1.Visible = true;
                playWithDefaultPlayerToolStripMenuItem.Enabled = listBoxConvertedFile.SelectedItems.Count > 0;
                removeSelectedFromTheListToolStripMenuItem.Enabled = listBoxConvertedFile.SelectedItems.Count > 0;
                selectAllToolStripMenuItem1.Enabled = listBoxConvertedFile.Items.Count > 0;
            }
            else if (listViewDownloadedList.Focused)
            {
                // This branch tests focus only, not currentItem, because no MouseDown handler here
                // records the downloaded list.
                downloadToolStripMenuItem.Visible = false;
                addToolStripMenuItem.Visible = false;

                playWithDefaultPlayerToolStripMenuItem.Enabled = listViewDownloadedList.SelectedItems.Count > 0;

                toolStripSeparator8.Visible = false;
                toolStripSeparator7.Visible = false;
                removeSelectedFromTheListToolStripMenuItem.Enabled = listViewDownloadedList.SelectedItems.Count>0;
                selectAllToolStripMenuItem1.Enabled = listViewDownloadedList.Items.Count > 0;
                selectAllToolStripMenuItem1.Visible = true;
            }
            else if (pbCurrentFile.Focused)
            {
                // For pbCurrentFile the only change is hiding Download; everything else keeps the
                // visible and enabled state set by the reset loop.
                downloadToolStripMenuItem.Visible = false;
            }
            else if (pictureBoxSingleVideo.Focused || currentItem=="pictureBoxSingleVideo" || currentItem=="tabPageSingleFile")
            {
                // The Uri constructor throws for text that is not an absolute URI, including an
                // empty box. So Download and Play are enabled only when the URL box holds a
                // parseable absolute address.
                try
                {
                    Uri uri = new Uri(txtSingleVideoURL.Text);
                    downloadToolStripMenuItem.Enabled = true;
                    playWithDefaultPlayerToolStripMenuItem.Enabled = true;
                }
                catch
                {
                    downloadToolStripMenuItem.Enabled = false;
                    playWithDefaultPlayerToolStripMenuItem.Enabled = false;
                }
                
                addToolStripMenuItem.Visible = false;
                removeSelectedFromTheListToolStripMenuItem.Visible = false;
                addToolStripMenuItem.Enabled = false;

                toolStripSeparator8.Visible = false;
                toolStripSeparator7.Visible = false;
                selectAllToolStripMenuItem1.Visible = false;
            }
        }

        /// <summary>
        /// Routes Play to the double-click handler of whichever list has focus, passing null sender
        /// and arguments. The three list branches check focus only, so a right click that set
        /// currentItem without moving focus plays nothing from a list.
        /// </summary>
        private void playWithDefaultPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBoxFileToConvert.Focused)
            { 
                listBoxFileToConvert_DoubleClick(null,null);
            }
            else if (listBoxConvertedFile.Focused)
            {
                listBoxConvertedFile_DoubleClick(null,null);
            }
            else if (listViewDownloadedList.Focused)
            {
                listView1_DoubleClick(null, null);
            }
            else if (pbCurrentFile.Focused)
            {
                playSingleVideo(true);
            }
            else if (pictureBoxSingleVideo.Focused || currentItem == "pictureBoxSingleVideo" || currentItem=="tabPageSingleFile")
            {
                playSingleVideo(true);
            }
        }

        /// <summary>
        /// Download only acts for the single-video area, matching the Opening handler, which hides
        /// this item for the lists.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pictureBoxSingleVideo.Focused || currentItem == "pictureBoxSingleVideo"  || currentItem == "tabPageSingleFile")
            {
                try
                {
                    // Any exception from the single-file download path is reported as an invalid
                    // URL. The message is the same whatever actually failed.
                    btnDownloadSingleFile_Click(null, null);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, Resources.EnterValidURl, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Add reuses the toolbar add handlers of the two file lists. For the other areas, Opening
        /// hides the item, so no branch is needed here.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBoxFileToConvert.Focused || currentItem == "listBoxFileToConvert")
            {
                btnAddFileTOConvert_Click(null, null);
            }
            else if (listBoxConvertedFile.Focused || currentItem == "listBoxConvertedFile")
            {
                toolStripButtonAddConvertedFiles_Click(null, null);
            }
        }

        /// <summary>
        /// Remove, like Play, picks its target from focus alone and does nothing if none of the
        /// three lists is focused.
        /// </summary>
        private void removeSelectedFromTheListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBoxFileToConvert.Focused)
            {
                removeItemsFromListToConvert();
            }
            else if (listBoxConvertedFile.Focused)
            {
                removeItemsFromConvertedList();
            }
            else if (listViewDownloadedList.Focused)
            {
                DeleteSelectedDownloadedFile();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            listBoxConvertedFile_DoubleClick(null, null);
        }

        private void pbCurrentFile_DoubleClick(object sender, EventArgs e)
        {

        }

        private void pictureBoxSingleVideo_MouseDown(object sender, MouseEventArgs e)
        {
            currentItem = "pictureBoxSingleVideo";
        }

        private void tabPageSingleFile_MouseDown(object sender, MouseEventArgs e)
        {
            currentItem = "tabPageSingleFile";
        }

        /// <summary>
        /// Besides recording the list for the context menu, this refreshes the remove button from
        /// the item count. The button is then current even before the list's Click handler runs.
        /// </summary>
        private void listBoxFileToConvert_MouseDown(object sender, MouseEventArgs e)
        {
            currentItem = "listBoxFileToConvert";
            btnRemoveSelectedSourceToConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
        }

        private void listBoxConvertedFile_MouseDown(object sender, MouseEventArgs e)
        {
            currentItem = "listBoxConvertedFile";
            toolStripButton2.Enabled = listBoxConvertedFile.Items.Count > 0;
        }

        private void playDownloadedFiletoolStripButton_Click(object sender, EventArgs e)
        {
            listView1_DoubleClick(null, null);
        }

        private void removeDownloadFiletoolStripButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedDownloadedFile();
        }

        /// <summary>
        /// Refreshes Download visibility and the tab's toolbar buttons from current list counts
        /// whenever the tab changes. An index outside 0 to 3 changes nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                // The first two tabs show Download in the context menu; the last two hide it.
                case 0:
                    downloadToolStripMenuItem.Visible = true;
                    break;
                case 1:
                    downloadToolStripMenuItem.Visible = true;
                    break;
                // On this tab the three downloaded-list buttons follow that list's count, and
                // btnConvert follows the count of files to convert.
                case 2:
                    downloadToolStripMenuItem.Visible = false;
                    playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    btnConvert.Enabled=listBoxFileToConvert.Items.Count > 0;
                    break;
                case 3:
                    toolStripButton1.Enabled = listBoxConvertedFile.Items.Count > 0;
                    toolStripButton2.Enabled = listBoxConvertedFile.Items.Count > 0;
                    downloadToolStripMenuItem.Visible = false;
                    break;
            }        
        }

        private void loadDownloadedFilestoolStripButton_Click(object sender, EventArgs e)
        {
            // Multiselect lets several files be added at once. Each one goes through
            // AddFileDownloadedList, which skips paths that no longer exist.
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog()==DialogResult.OK)
            {
                // DoEvents processes pending messages after the dialog closes, before the wait
                // cursor is set for the add loop.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                foreach (string filename in openFileDialog.FileNames)
                {
                    AddFileDownloadedList(filename);
                }
                Cursor.Current = Cursors.Default;

            }

            // The buttons are recomputed even when the dialog is cancelled, so they always reflect
            // the list's current count.
            removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
            playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
            SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
        }

        /// <summary>
        /// Appends one row to the downloaded list for a file on disk. Title and two other columns
        /// are left blank, and the full path goes in the last column.
        /// </summary>
        private void AddFileDownloadedList(string fileName)
        {
            // A path that does not exist is skipped silently with no row and no message.
            if (File.Exists(fileName))
            {
                FileInfo fileIfo = new FileInfo(fileName);
                // Length is divided by 10000 as a long before the cast, so the fraction is lost
                // first, and Decimal.Round only acts on a whole number. The next line then divides by
                // 100, so the size is shown in units of 1,000,000 bytes with two decimals. For
                // example, 15,734,567 bytes gives 1573 and then 15.73.
                decimal size =Decimal.Round( (decimal)(fileIfo.Length / 10000), 2);
                size = size / 100;
                // The six strings fill the columns in order: blank title, extension with its
                // leading dot, blank, size text formatted with Resources.MB, blank, and full path.
                // The image index -1 means no image.
                var item = new ListViewItem(new[] {
                                                "",//Title
                                                fileIfo.Extension,
                                                "",
                                                string.Format( Resources.MB,size.ToString()),
                                                "",
                                                fileName}, -1);

                listViewDownloadedList.Items.Add(item);
            }
        }

   

        /// <summary>
        /// Walks the tree below sDir depth first and appends every .txt file it finds to files.
        /// Only subdirectories are searched, so .txt files sitting directly in sDir are not
        /// collected.
        /// </summary>
        public void DirSearch(string sDir, ref ArrayList files)
        {
            try
            {
                foreach (string d in Directory.GetDirectories(sDir))
                {
                    // Files of a folder are added before its own subfolders are visited, so the
                    // results come out in pre-order.
                    foreach (string f in Directory.GetFiles(d, "*.txt"))
                    {
                        files.Add(f);
                    }
                    // An exception inside a nested call is caught there, so the outer loop goes on
                    // with the next sibling folder. A failure in this level's own listing ends
                    // this level, and files already added stay in the list.
                    DirSearch(d, ref files);
                }
            }
            catch (System.Exception excpt)
            {
                Console.WriteLine(excpt.Message);
            }
        }

        private void removeSelectedSourceToConvert1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for files and appends them to the list of files to convert, limited by edition. The
        /// list's buttons are refreshed afterwards either way.
        /// </summary>
        private void btnAddFileTOConvert_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                // totCont is the count the list would reach. For example, an empty list with three
                // picked files gives 3; the first file is added at once and firstNotAdded becomes
                // 1.
                int totCont = listBoxFileToConvert.Items.Count + openFileDialog.FileNames.Length;
                int firstNotAdded = 0;
                if (listBoxFileToConvert.Items.Count == 0)
                {

                    listBoxFileToConvert.Items.Add(openFileDialog.FileNames[0]);
                    firstNotAdded = 1;
                }
                // When the list was empty, the full edition adds the picked files after the first,
                // which is already in. The wait cursor is reset only inside this branch.
                if (totCont > 1)
                {
                    // With APP_CURRENT_EDITION 0, once the total would exceed one file, no further
                    // picks are added and ShowDemoMessage runs instead. A list that already had
                    // one item and gets one more pick (total 2) adds nothing.
                    if (APP_CURRENT_EDITION == 0)
                    {
                        ShowDemoMessage(false, Resources.MaximunFileToCenvertReached);
                    }
                    else
                    {
                        // Starting at firstNotAdded avoids adding the first file twice when the
                        // list was empty. With the three-file example, indices 1 and 2 are added
                        // here.
                        for (int i = firstNotAdded; i < openFileDialog.FileNames.Length; i++)
                            listBoxFileToConvert.Items.Add(openFileDialog.FileNames[i]);
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            // All three convert-list controls follow the list count, whether or not anything was
            // added.
            btnRemoveSelectedSourceToConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
            playFileToConverttoolStripButton.Enabled = listBoxFileToConvert.Items.Count > 0;
            btnConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
        }

        private void playFileToConverttoolStripButton_Click(object sender, EventArgs e)
        {
            listBoxFileToConvert_DoubleClick(null, null);
        }

        private void btnRemoveSelectedSourceToConvert_Click_2(object sender, EventArgs e)
        {
            removeItemsFromListToConvert();
        }

        /// <summary>
        /// Convert depends only on whether the list has entries, but Play needs a selection.
        /// </summary>
        private void listBoxFileToConvert_Click(object sender, System.EventArgs e)
        {
            btnConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
            playFileToConverttoolStripButton.Enabled = listBoxFileToConvert.SelectedItems.Count > 0;
        }

        private void listBoxConvertedFile_Click(object sender, System.EventArgs e)
        {
            toolStripButton1.Enabled = listBoxConvertedFile.SelectedItems.Count > 0;
        }

        private void listBoxFileToConvert_DragDrop(object sender, DragEventArgs e)
        {
            DragDropFromExplorer(listBoxFileToConvert, e);
        }

        private void listBoxConvertedFile_DragDrop(object sender, DragEventArgs e)
        {
            DragDropFromExplorer(listBoxConvertedFile, e);
        }

        private void listBoxFileToConvert_DragEnter(object sender, DragEventArgs e)
        {
            DragEnterFroMExplorer(e);
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            DragDropFromExplorer(listViewDownloadedList, e);
        }

        /// <summary>
        /// Accepts only file drops from the shell, with a Copy effect. Anything else gets None, and
        /// no drop follows.
        /// </summary>
        private void DragEnterFroMExplorer(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Adds dropped file paths to whichever list is passed as sender, then refreshes that
        /// list's buttons. The callers pass the target control itself, and it is matched by
        /// reference. Any exception during the drop is swallowed.
        /// </summary>
        private void DragDropFromExplorer(Object sender, DragEventArgs e)
        {

            try
            {
                // For a file drop the data is an array of full paths; a null result leaves the
                // lists untouched.
                System.Array arrayFiles = ((System.Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop));
                if (arrayFiles != null)
                {
                    foreach (string strFilePath in arrayFiles)
                    {
                        // The count is read again for each dropped file, so the edition limit sees
                        // files added earlier in the same drop. With edition 0 and an empty list,
                        // the first file is added and the second triggers the message and stops
                        // the loop.
                        int t = listBoxFileToConvert.Items.Count;
                        // The limit applies only to the list of files to convert. The other two
                        // lists accept every dropped path.
                        if (APP_CURRENT_EDITION == 0 && t >= 1 && sender == listBoxFileToConvert)
                        {
                            ShowDemoMessage(false, Resources.MaximunFileToCenvertReached);
                            if (APP_CURRENT_EDITION == 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                              if (sender == listBoxFileToConvert)
                                listBoxFileToConvert.Items.Add(strFilePath);
                             else if (sender == listBoxConvertedFile)
                                listBoxConvertedFile.Items.Add(strFilePath);
                            else if (sender == listViewDownloadedList)
                            {
                                AddFileDownloadedList(strFilePath);
                            }
                        }
                    }

                    // Only the buttons of the list that received the drop are refreshed here.
                    if (sender == listBoxFileToConvert)
                    {
                        EnableFileToOCnvertMenuItems();
                    }
                    else if (sender == listBoxConvertedFile)
                    {
                        toolStripButton1.Enabled = listBoxConvertedFile.Items.Count > 0;
                        toolStripButton2.Enabled = listBoxConvertedFile.Items.Count > 0;
                    }
                    else if (sender == listViewDownloadedList)
                    {
                        removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                        playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                        SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    }

                    Activate();
                    // Whatever list got the drop, the downloaded-list buttons are set again from
                    // that list's count, after Activate brings the form forward.
                    removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                    SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps remove, play and convert for the source list in step with its item count.
        /// </summary>
        private void EnableFileToOCnvertMenuItems()
        {
            btnRemoveSelectedSourceToConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
            playFileToConverttoolStripButton.Enabled = listBoxFileToConvert.Items.Count > 0;
            btnConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
        }

        /// <summary>
        /// SaveSettings runs first so that the file and mySetting hold the current control values
        /// before mySetting is given to the dialog.
        /// </summary>
        private void settngsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveSettings();
            using (dlgSettings settingdialog=new dlgSettings(mySetting,this.APP_CURRENT_EDITION))
            {
                if (settingdialog.ShowDialog()==DialogResult.OK)
                {
                    // On OK the settings are read back from the file and pushed onto the controls.
                    // On cancel the controls keep their values.
                    LoadSettings();
                }
            }
        }

        /// <summary>
        /// Copies mySetting onto the menu checks and controls. An exception, such as an index or
        /// value outside a control's range, shows its message and skips the assignments after it.
        /// </summary>
        private void ApplySettingsToControls()
        {
            try
            {
                // Only "fr" and "es" are matched; any other value, including null, checks English.
                if (mySetting.ProgramUILanguage == "fr")
                {
                    frenchToolStripMenuItem.Checked = true;
                    englishToolStripMenuItem.Checked = false;
                    spanidhToolStripMenuItem.Checked = false;
                }
                else if (mySetting.ProgramUILanguage == "es")
                {
                    frenchToolStripMenuItem.Checked = false;
                    englishToolStripMenuItem.Checked = false;
                    spanidhToolStripMenuItem.Checked = true;
                }
                else
                {
                    frenchToolStripMenuItem.Checked = false;
                    englishToolStripMenuItem.Checked = true;
                    spanidhToolStripMenuItem.Checked = false;
                }

                // The stored indices and values go straight into the controls, so they must be
                // valid for each control's item list or range.
                cbDefaultSaveFormat.SelectedIndex = mySetting.DefaultSaveFormat;
                txtDefaultDownloadFolder.Text = mySetting.DefaultDownloadFolder;
                txtSingleVideoURL.Text = mySetting.SingleURL;
                tbKeywords.Text = mySetting.SearchKeywords;
                numericUpDownStart.Value = mySetting.SearchStartPage;
                tbMaxResults.Value = mySetting.SearchEndPage;

                cbConvertionOutputFormat.SelectedIndex = mySetting.SaveConvertedOutputFormat;
                cbOuputFormatQuality.SelectedIndex = mySetting.SaveConvertedOutputFormatExt;
                txtConvertedFileFolder.Text = mySetting.DefaultConvertedFolder;
                // Runs last so that empty folder boxes coming from the settings are replaced by
                // the default folders.
                forceDefaultDelder();
            }
            catch (Exception ss)
            {
                MessageBox.Show(ss.Message);
            }
        }

        /// <summary>
        /// The settings file lives one folder above UserAppDataPath, so it is shared across the
        /// version folders. A file that is missing, broken or deserializes to null gives default settings.
        /// </summary>
        private void ReadSettingsFile()
        {
            try
            {
                string myPath = Application.UserAppDataPath + "\\..\\" + Settings.Default.TheSettings;
                if (File.Exists(myPath))
                {
                    // Setting XmlResolver to null below means external DTDs or entities named in
                    // the file are not fetched while reading.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(AppSettings));
                    using (TextReader myreader = new StreamReader(myPath))
                    {
                        XmlTextReader xmlReader = new XmlTextReader(myreader);
                        xmlReader.XmlResolver = null;
                        mySetting = (AppSettings)mySerializer.Deserialize(xmlReader);
                    }
                }
                else
                {
                    mySetting = new AppSettings();
                }

                if (mySetting == null)
                    mySetting = new AppSettings();
            }
            catch (Exception loadException)
            {
                // A broken file gives the defaults too.
                mySetting = new AppSettings();
                MessageBox.Show(loadException.Message);
            }
        }

        /// <summary>
        /// Called again after the settings dialog closes with OK, so the controls pick up whatever
        /// the file then holds.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                ReadSettingsFile();
                // The controls are still filled after reading the file has failed and shown its
                // error, so they get whatever mySetting then holds.
                ApplySettingsToControls();
            }
            catch (Exception loadException)
            {
                MessageBox.Show(loadException.Message);
            }
        }


        /// <summary>
        /// Fills each empty folder box with a default folder under the user's Personal folder,
        /// creating it if needed, and stores the same path in mySetting.
        /// </summary>
        private void forceDefaultDelder()
        {
            string dirName;
            // Text made only of spaces counts as empty. A box that already has a path is left as
            // it is, even if that folder does not exist.
            if (txtDefaultDownloadFolder.Text.Trim()=="")
            {
                try
                {
                    // If creating the folder fails, the catch leaves both the box and mySetting as
                    // they were, with no message.
                    dirName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\YoutubeDownloads";
                    if (!Directory.Exists(dirName))
                        Directory.CreateDirectory(dirName);
                    txtDefaultDownloadFolder.Text = dirName;
                    mySetting.DefaultDownloadFolder = dirName;
                }
                catch
                { 
                }
            }

            if (txtConvertedFileFolder.Text.Trim() == "")
            {
                try
                {
                    dirName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\YoutubeDownloaderConvertions";
                    if (!Directory.Exists(dirName))
                        Directory.CreateDirectory(dirName);
                    txtConvertedFileFolder.Text = dirName;
                    mySetting.DefaultConvertedFolder = dirName;
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Copies the controls into mySetting and serializes it to the settings file. Any error is
        /// shown in a message box and not rethrown.
        /// </summary>
        private void SaveSettings()
        {
            TextWriter myWriter = null;
            try
            {
                // Running first ensures that empty folder boxes get their defaults before their
                // text is copied below.
                forceDefaultDelder();
               

                // These assignments mirror ApplySettingsToControls field for field, so a value
                // saved here comes back to the same control on load.
                mySetting.DefaultSaveFormat = cbDefaultSaveFormat.SelectedIndex;
                mySetting.DefaultDownloadFolder = txtDefaultDownloadFolder.Text;
                mySetting.SingleURL = txtSingleVideoURL.Text;
                mySetting.SearchKeywords = tbKeywords.Text;
                mySetting.SearchStartPage = numericUpDownStart.Value;
                mySetting.SearchEndPage = tbMaxResults.Value;

                mySetting.SaveConvertedOutputFormat = cbConvertionOutputFormat.SelectedIndex;
                mySetting.SaveConvertedOutputFormatExt = cbOuputFormatQuality.SelectedIndex;
                mySetting.DefaultConvertedFolder = txtConvertedFileFolder.Text;


                // The first checked language wins. If none is checked, ProgramUILanguage keeps its
                // previous value.
                if (frenchToolStripMenuItem.Checked)
                {
                    mySetting.ProgramUILanguage = "fr";
                }
                else if (englishToolStripMenuItem.Checked)
                {
                    mySetting.ProgramUILanguage = "en";
                }
                else if (spanidhToolStripMenuItem.Checked)
                {
                    mySetting.ProgramUILanguage = "es";
                }



                // This must match the path in ReadSettingsFile. StreamWriter overwrites the file,
                // and if Serialize throws the writer stays open.
                string myPath = Application.UserAppDataPath + "\\..\\" + Settings.Default.TheSettings;
                XmlSerializer mySerializer = new XmlSerializer(typeof(AppSettings));
                // StreamWriter replaces any existing file, so a crash after this line can leave a
                // partly written file, which ReadSettingsFile then treats as broken.
                myWriter = new StreamWriter(myPath);
                mySerializer.Serialize(myWriter, mySetting);
                myWriter.Close();
            }
            catch (Exception saveException)
            {
                System.Windows.Forms.MessageBox.Show(this, saveException.Message, this.ProductName, MessageBoxButtons.OK);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each language item unchecks the other two, records the language in staticValues, then
        /// applies and saves it.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frenchToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = true;
            spanidhToolStripMenuItem.Checked = false;
            staticValues.currentLanguage = ENUMLanguageList.English;
            ApplyUISelectedLanguage("en", true);

            // After the resources are reapplied, btnGetSingleVideoInfo is enabled again unless
            // isProcessing is set.
            if (!isProcessing)
            btnGetSingleVideoInfo.Enabled = true;
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frenchToolStripMenuItem.Checked = true;
            englishToolStripMenuItem.Checked = false;
            spanidhToolStripMenuItem.Checked = false;
            staticValues.currentLanguage = ENUMLanguageList.French;
            ApplyUISelectedLanguage("fr", true);
            if (!isProcessing)
            btnGetSingleVideoInfo.Enabled = true;
        }
        private void spanidhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frenchToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = false;
            spanidhToolStripMenuItem.Checked = true;
            staticValues.currentLanguage = ENUMLanguageList.Spanish;
            ApplyUISelectedLanguage("es", true);
            if (!isProcessing)
            btnGetSingleVideoInfo.Enabled = true;
        }

        /// <summary>
        /// Sets the thread's UI culture and reapplies localized resources from frmMain's resources
        /// to the form and its named parts. The saveSetting flag first stores and writes the
        /// language.
        /// </summary>
        private void ApplyUISelectedLanguage(string UILanguage, bool saveSetting)
        {
            this.Cursor = Cursors.WaitCursor;

            // The language is saved before any resources are applied, so it is stored even if
            // applying them later throws.
            if (saveSetting)
            {
                mySetting.ProgramUILanguage = UILanguage;
                SaveSettings();
            }

            // The culture name must be one CultureInfo accepts; the resource manager below looks
            // up resources for this culture and falls back to the neutral ones.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(UILanguage);
            
            // ApplyResources sets each object's localizable properties from entries keyed by the
            // given name, so an object whose name has no entries is left unchanged.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));

            // MAIN FORM

            resources.ApplyResources(this, "$this");
            int i=0;
            string itemName;
            // Only the form's direct children are covered here; controls nested deeper are reached
            // only through the container loops below.
            for (i = 0; i < this.Controls.Count; i++)
            { 
                itemName=this.Controls[i].Name;
                resources.ApplyResources(this.Controls[i], itemName);
            }

            // TabControl

            for (i = 0; i < tabControl1.TabCount; i++)
            {
                itemName = tabControl1.TabPages[i].Name;
                resources.ApplyResources(tabControl1.TabPages[i], itemName);
            }

            // TabConTrols
            //tabPageSingleFile
            for (i = 0; i < tabPageSingleFile.Controls.Count; i++)
            {
                itemName = tabPageSingleFile.Controls[i].Name;
                resources.ApplyResources(tabPageSingleFile.Controls[i], itemName);
            }


            // Columns are applied by their Name property; the headers after this loop are applied
            // under fixed keys that match their field names.
            for (i = 0; i < listViewSingleVideoFileInfo.Columns.Count; i++)
            {
                itemName = listViewSingleVideoFileInfo.Columns[i].Name;
                resources.ApplyResources(listViewSingleVideoFileInfo.Columns[i], itemName);
            }
            // These four info headers and the headers below are set by explicit keys rather than
            // by a loop over a collection.
            resources.ApplyResources(this.columnHeaderInfoQuality, "columnHeaderInfoQuality");
            resources.ApplyResources(this.columnHeaderInfoType, "columnHeaderInfoType");
            resources.ApplyResources(this.columnHeaderInfoSound, "columnHeaderInfoSound");
            resources.ApplyResources(this.columnHeaderInfoAvailability, "columnHeaderInfoAvailability");


            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            resources.ApplyResources(this.columnHeaderQuality, "columnHeaderQuality");
            resources.ApplyResources(this.columnHeaderSound, "columnHeaderSound");
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");

            resources.ApplyResources(this.columnHeaderVideoTitle, "columnHeaderVideoTitle"); 
            resources.ApplyResources(this.columnHeaderFileName, "columnHeaderFileName");
            resources.ApplyResources(this.columnHeaderInfoDownload, "columnHeaderInfoDownload");



            // Each row and each of its subitems is applied under its Name, so rows without names
            // get entries from an empty key.
            for (i = 0; i < listViewSingleVideoFileInfo.Items.Count; i++)
            {
                itemName = listViewSingleVideoFileInfo.Items[i].Name;
                resources.ApplyResources(listViewSingleVideoFileInfo.Items[i], itemName);

                for (int j = 0; j < listViewSingleVideoFileInfo.Items[i].SubItems.Count; j++)
                {
                    itemName = listViewSingleVideoFileInfo.Items[i].SubItems[j].Name;
                    resources.ApplyResources(listViewSingleVideoFileInfo.Items[i].SubItems[j],itemName);
                }
            }


            // PANEL 

            for (i = 0; i < panel1.Controls.Count; i++)
            {
                // Only the direct children of panel1 are covered, not controls inside its child
                // containers.
                itemName = panel1.Controls[i].Name;
                resources.ApplyResources(panel1.Controls[i], itemName);
            }

            // toolstrip

            for (i = 0; i < toolStripPreviewList.Items.Count; i++)
            {
                // Each toolstrip's top-level items are reapplied by name; nested dropdown items on
                // these strips are not reached.
                itemName = toolStripPreviewList.Items[i].Name;
                resources.ApplyResources(toolStripPreviewList.Items[i], itemName);
            }

            for (i = 0; i < toolStripConvertedFiles.Items.Count; i++)
            {
                itemName = toolStripConvertedFiles.Items[i].Name;
                resources.ApplyResources(toolStripConvertedFiles.Items[i], itemName);
            }
            for (i = 0; i < toolStripDownloadedFiles.Items.Count; i++)
            {
                itemName = toolStripDownloadedFiles.Items[i].Name;
                resources.ApplyResources(toolStripDownloadedFiles.Items[i], itemName);
            }
            for (i = 0; i < toolStripFilesToConvert.Items.Count; i++)
            {
                itemName = toolStripFilesToConvert.Items[i].Name;
                resources.ApplyResources(toolStripFilesToConvert.Items[i], itemName);
            }
            for (i = 0; i < toolStrip1.Items.Count; i++)
            {
                itemName = toolStrip1.Items[i].Name;
                resources.ApplyResources(toolStrip1.Items[i], itemName);
            }
            for (i = 0; i < downloadlingListToolStrip.Items.Count; i++)
            {
                itemName = downloadlingListToolStrip.Items[i].Name;
                resources.ApplyResources(downloadlingListToolStrip.Items[i], itemName);
            }


            //Menu strip
           
            for (i = 0; i < menuStrip1.Items.Count; i++)
            {
                // The menu bar's top-level items are applied first, then the dropdown items of
                // three of its menus, one level deep.
                itemName = menuStrip1.Items[i].Name;
                resources.ApplyResources(menuStrip1.Items[i], itemName);
            }

            for (i = 0; i < toolStripMenuItem1.DropDownItems.Count; i++)
            {
                itemName = toolStripMenuItem1.DropDownItems[i].Name;
                resources.ApplyResources(toolStripMenuItem1.DropDownItems[i], itemName);
            }

            for (i = 0; i < helpToolStripMenuItem.DropDownItems.Count; i++)
            {
                itemName = helpToolStripMenuItem.DropDownItems[i].Name;
                resources.ApplyResources(helpToolStripMenuItem.DropDownItems[i], itemName);
            }

            for (i = 0; i < fileToolStripMenuItem.DropDownItems.Count; i++)
            {
                itemName = fileToolStripMenuItem.DropDownItems[i].Name;
                resources.ApplyResources(fileToolStripMenuItem.DropDownItems[i], itemName);
            }

            // The message box is shown before the cursor is reset, so the wait cursor stays on the
            // form until it is dismissed.
            MessageBox.Show(this, Resources.ChangelanguageMSG, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
        }
        private void changeUiLangue(System.ComponentModel.ComponentResourceManager resources)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
            }
        }

        /// <summary>
        /// Shows the about box modally with this form as owner, under a wait cursor that is set
        /// beforehand.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            QUARITIX.frmAboutUS frmAbout = new QUARITIX.frmAboutUS();
            frmAbout.ShowDialog(this);
            Cursor.Current = Cursors.Default;
        }
        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openWebSiteURL(Resources.ProductOnlineBuyPage);
        }
        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openWebSiteURL(Resources.HelpWebPage);
        }

        /// <summary>
        /// Feature requests open the same resource page as support requests.
        /// </summary>
        private void featuresRequestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openWebSiteURL(Resources.WebSiteSupportRequest);
        }

        /// <summary>
        /// Process.Start opens the URL with the system's default handler. Any failure is ignored,
        /// and in that case the wait cursor is taken off again.
        /// </summary>
        private void openWebSiteURL(string url)
        {
            try
            {
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                System.Diagnostics.Process.Start(url);
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception)
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same target as the feature request item: Resources.WebSiteSupportRequest.
        /// </summary>
        private void supportRequestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openWebSiteURL(Resources.WebSiteSupportRequest);
        }

        private void applicationWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openWebSiteURL(Resources.AppWebSite);
        }
    }

}
