/*
 * Shows one video as a thumbnail tile with a caption and a selection check box, and shares a
 * selection count kept in mutliFileDownloaderController.totalCheckedFile. The owner sets uri,
 * caption and videoID, then calls LoadPicture. Checking the box, by click or from the context
 * menu, raises or lowers that count; in edition 0, a check that would go past five is reverted and
 * DownloadListMaxReached is raised. The link label and the add menu item raise
 * AddFileToDownloadList with this control as sender. Double-click or Play opens dlgVideoPlayer.
 * Hovering tints the tile blue, and leaving clears the tint unless the box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BraneLin
{
    public class PreviewControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TextBox textBoxCaption;
        public System.Windows.Forms.CheckBox checkBoxSelectedVideo;
        private System.Windows.Forms.ToolStripMenuItem playToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem addToDownloadListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFromDownloadListToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelAddToDownloadList;

        /// <summary>
        /// LoadPicture loads the thumbnail from this address, so it must be set before that call.
        /// </summary>
        public string uri;
        public string caption;
        public string videoID;

        public event EventHandler DownloadListMaxReached;
        public event EventHandler AddFileToDownloadList;
        
        public int controlIndex = 0;
        /// <summary>
        /// checkBox_Click sets this with the check box, so it follows the user's selection and is
        /// false after a rejected check.
        /// </summary>
        public bool checkBoxState = false;
        /// <summary>
        /// The selection is capped at five only when this is 0.
        /// </summary>
        private int APP_CURRENT_EDITION=0;
        public PreviewControl(int theAPP_CURRENT_EDITION)
        {
            InitializeComponent();
            APP_CURRENT_EDITION = theAPP_CURRENT_EDITION;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewControl));
            this.checkBoxSelectedVideo = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToDownloadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFromDownloadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxCaption = new System.Windows.Forms.TextBox();
            this.linkLabelAddToDownloadList = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxSelectedVideo
            // 
            resources.ApplyResources(this.checkBoxSelectedVideo, "checkBoxSelectedVideo");
            this.checkBoxSelectedVideo.ContextMenuStrip = this.contextMenuStrip1;
            this.checkBoxSelectedVideo.Name = "checkBoxSelectedVideo";
            this.checkBoxSelectedVideo.UseVisualStyleBackColor = true;
            this.checkBoxSelectedVideo.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.checkBoxSelectedVideo.Click += new System.EventHandler(this.checkBox_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playToolStripMenuItem,
            this.addToDownloadListToolStripMenuItem,
            this.removeFromDownloadListToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // playToolStripMenuItem
            // 
            this.playToolStripMenuItem.Name = "playToolStripMenuItem";
            resources.ApplyResources(this.playToolStripMenuItem, "playToolStripMenuItem");
            this.playToolStripMenuItem.Click += new System.EventHandler(this.playToolStripMenuItem_Click);
            // 
            // addToDownloadListToolStripMenuItem
            // 
            this.addToDownloadListToolStripMenuItem.Name = "addToDownloadListToolStripMenuItem";
            resources.ApplyResources(this.addToDownloadListToolStripMenuItem, "addToDownloadListToolStripMenuItem");
            this.addToDownloadListToolStripMenuItem.Click += new System.EventHandler(this.addToDownloadListToolStripMenuItem_Click);
            // 
            // removeFromDownloadListToolStripMenuItem
            // 
            this.removeFromDownloadListToolStripMenuItem.Name = "removeFromDownloadListToolStripMenuItem";
            resources.ApplyResources(this.removeFromDownloadListToolStripMenuItem, "removeFromDownloadListToolStripMenuItem");
            this.removeFromDownloadListToolStripMenuItem.Click += new System.EventHandler(this.removeFromDownloadListToolStripMenuItem_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.DoubleClick += new System.EventHandler(this.pictureBox_DoubleClick);
            this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.pictureBox.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // textBoxCaption
            // 
            this.textBoxCaption.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCaption.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.textBoxCaption, "textBoxCaption");
            this.textBoxCaption.Name = "textBoxCaption";
            this.textBoxCaption.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            this.textBoxCaption.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // linkLabelAddToDownloadList
            // 
            resources.ApplyResources(this.linkLabelAddToDownloadList, "linkLabelAddToDownloadList");
            this.linkLabelAddToDownloadList.Image = global::BraneLin.Properties.Resources.Download_icon24x;
            this.linkLabelAddToDownloadList.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelAddToDownloadList.LinkColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.linkLabelAddToDownloadList.Name = "linkLabelAddToDownloadList";
            this.linkLabelAddToDownloadList.TabStop = true;
            this.linkLabelAddToDownloadList.VisitedLinkColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.linkLabelAddToDownloadList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddToDownloadList_LinkClicked);
            // 
            // PreviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.linkLabelAddToDownloadList);
            this.Controls.Add(this.textBoxCaption);
            this.Controls.Add(this.checkBoxSelectedVideo);
            this.Controls.Add(this.pictureBox);
            this.Name = "PreviewControl";
            this.MouseLeave += new System.EventHandler(this.PreviewControl_MouseLeave);
            this.MouseHover += new System.EventHandler(this.PreviewControl_MouseHover);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The load is synchronous, so uri and caption must be set first; the caption goes to both
        /// the tooltip and the text box.
        /// </summary>
        public void LoadPicture()
        {
            pictureBox.Load(uri);
            // Mono's GDI+ leaves a 24-bit image blank when it is drawn at its own size, as the
            // 120x90 thumbnail is in this box; a 32-bit copy is drawn.
            pictureBox.Image = new Bitmap(pictureBox.Image);
            toolTip.SetToolTip(pictureBox, caption);
            textBoxCaption.Text = caption;
        }
        /// <summary>
        /// Click fires after Checked has toggled, so Checked is already the new state. For example,
        /// in edition 0 with the count at 5, checking a sixth tile raises DownloadListMaxReached
        /// and unchecks it, leaving the count at 5; unchecking any tile lowers it to 4. Setting
        /// Checked here from code raises no second Click.
        /// </summary>
        private void checkBox_Click(object sender, EventArgs e)
        {
            if ((APP_CURRENT_EDITION == 0) && ((mutliFileDownloaderController.totalCheckedFile >= 5)&& (checkBoxSelectedVideo.Checked)))
                 {
                if (DownloadListMaxReached != null)
                        DownloadListMaxReached(sender, new EventArgs());
                checkBoxState = false;
                    checkBoxSelectedVideo.Checked = false;
            }
            else
            {
                if (checkBoxSelectedVideo.Checked)
                {
                    checkBoxState = true;
                    mutliFileDownloaderController.totalCheckedFile++;
                }
                else
                {
                    checkBoxState = false;
                    mutliFileDownloaderController.totalCheckedFile--;
                }
            }
        }

       



        /// <summary>
        /// The control, caption and picture all get the same light blue, so the whole tile looks
        /// highlighted.
        /// </summary>
        void changeBackColorBlue()
        {
            this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            textBoxCaption.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            pictureBox.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);

        }
        void changeBackColorSystem()
        {
            this.BackColor = System.Drawing.SystemColors.Control;
            textBoxCaption.BackColor = System.Drawing.SystemColors.Control;
            pictureBox.BackColor = System.Drawing.SystemColors.Control;
        }

        private void pictureBox_MouseHover(object sender, EventArgs e)
        {
            changeBackColorBlue();
        }

        /// <summary>
        /// A checked tile keeps its blue tint after the pointer leaves, which marks it as selected.
        /// </summary>
        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (!checkBoxSelectedVideo.Checked)
                  changeBackColorSystem();
        }

        
        //this function is used to handle an event when double click on the picture control
        //it will then open up dlg video player and display the youtube video. 
        private void pictureBox_DoubleClick(object sender, EventArgs e)
        {
            dlgVideoPlayer player = new dlgVideoPlayer(videoID,false);
            player.Show(this);
        }

        private void PreviewControl_MouseHover(object sender, EventArgs e)
        {
            changeBackColorBlue();
        }

        private void PreviewControl_MouseLeave(object sender, EventArgs e)
        {
               if (!checkBoxSelectedVideo.Checked)
                  changeBackColorSystem();
        }

        /// <summary>
        /// Only checking sets the tint; after an uncheck, the next MouseLeave restores the system
        /// color.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSelectedVideo.Checked)
                 changeBackColorBlue();
        }

        /// <summary>
        /// Calls the double-click handler with null arguments, which that handler does not read.
        /// </summary>
        private void playToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //this will call the video player from the UI
            pictureBox_DoubleClick(null, null);
            
        }

        private void addToDownloadListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkBoxSelectedVideo.Checked = true;
            // Setting Checked from code raises no Click, so the shared count is raised by hand
            // here, as the remove item lowers it.
            mutliFileDownloaderController.totalCheckedFile++;
            addFileToDownloadLIst(sender, e);
        }

      

        private void addFileToDownloadLIst(object sender , EventArgs e)
        {
            if (AddFileToDownloadList != null)
                   AddFileToDownloadList(this, e);
        }

        /// <summary>
        /// Shows only one of the add and remove items, whichever matches the current check state.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            addToDownloadListToolStripMenuItem.Visible = checkBoxSelectedVideo.Checked ? false : true;
            removeFromDownloadListToolStripMenuItem.Visible = checkBoxSelectedVideo.Checked ? true : false;
                
        }

        /// <summary>
        /// Unchecking from code raises no Click, so the count is lowered here.
        /// </summary>
        private void removeFromDownloadListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkBoxSelectedVideo.Checked = false;
            mutliFileDownloaderController.totalCheckedFile--;
        }

        /// <summary>
        /// Raises the event without checking the box or changing the selection count, unlike the
        /// add menu item.
        /// </summary>
        private void linkLabelAddToDownloadList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (AddFileToDownloadList != null)
                AddFileToDownloadList(this, e);
        }

    }
}
