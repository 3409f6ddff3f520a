/*
 * Shows a video in a dialog by generating an HTML page and writing it into a WebBrowser control.
 * The constructor builds the controls, stores its argument as FileName and calls loadEmbededVideo,
 * which wraps the argument in a YouTube Flash object and embed, places that in a page template and
 * assigns the result to DocumentText. RenderContents builds a separate page for a Flash player
 * kept in the application folder, from the FileName, PlayerPath, Volume and AutoLoad properties,
 * and returns it as a string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace BraneLin
{
    public class dlgVideoPlayer : Form
    {
        /// <summary>
        /// Hosts the generated page; its size and position come from the form's resources in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary>
        /// The component container is disposed only on explicit disposal, when disposing is true;
        /// the base call then disposes the form and its child controls, webBrowser1 among them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgVideoPlayer));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // webBrowser1
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            // dlgVideoPlayer
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "dlgVideoPlayer";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing fields for the four public properties below; the defaults hold until a setter
        /// runs, so Volume starts at 70 and AutoLoad at false.
        /// </summary>
        string fileName = string.Empty;
        string playerPath = @"/Flash/";
        int volume = 70;
        bool autoLoad = false;
        /// <summary>
        /// InitializeComponent has to run first, because loadEmbededVideo writes to webBrowser1,
        /// which is null until InitializeComponent creates it.
        /// </summary>
        public dlgVideoPlayer(string videoIDOrFilePath, bool isYouTube)
        {
            InitializeComponent();
            fileName = videoIDOrFilePath;
            loadEmbededVideo(videoIDOrFilePath, isYouTube);
        }

        /// <summary>
        /// Fills the {0} slot in the body of htmlContext with the object markup; the zero body
        /// margins put the player against the control's edges.
        /// </summary>
        private void loadEmbededVideo(string videoIDOrFilePath,bool isYouTube)
        {
            string htmlContext = @"<!DOCTYPE HTML PUBLIC \""-//W3C//DTD HTML 4.0 Transitional//EN\""><HTML><HEAD>
<META content=\""text/html; charset=utf-8\"" http-equiv=Content-Type><META name=GENERATOR content=\""MSHTML 8.00.7600.16671\"">
</HEAD><BODY bottomMargin=0 leftMargin=0 rightMargin=0 link=#0000b0 topMargin=0><FONT size=2 face=Arial></FONT>{0}</BODY></HTML>";
            // The id fills {0} twice, in the object's movie param and in the embed src, so either
            // element can load it; ampersands are written as &amp; because they sit inside HTML
            // attributes.
            var ytCommand = string.Format(@"<object width=""480"" height=""385""><param name=""movie"" value=""http://www.youtube.com/v/{0}?fs=1&amp;hl=en_US&amp;color1=0x3a3a3a&amp;color2=0x999999""></param><param name=""allowFullScreen""value=""true""></param><param name=""allowscriptaccess"" value=""always""></param><embed src=""http://www.youtube.com/v/{0}?fs=1&amp;hl=en_US&amp;color1=0x3a3a3a&amp;color2=0x999999""type=""application/x-shockwave-flash"" allowscriptaccess=""always"" allowfullscreen=""true"" width=""480"" height=""385""></embed></object>""",videoIDOrFilePath, videoIDOrFilePath);
            // Setting DocumentText makes the control load this string as its page.
            webBrowser1.DocumentText = string.Format(htmlContext,ytCommand);
        }
        /// <summary>
        /// These setters only store values, and only the constructor calls loadEmbededVideo, so
        /// changing them afterwards does not reload the shown video.
        /// </summary>
        public string FileName
        {
            set { fileName = value; }
            get { return fileName; }
        }
        public string PlayerPath
        {
            set { playerPath = value; }
            get { return playerPath; }
        }
        public int Volume
        {
            set { volume = value; }
            get { return volume; }
        }
        public bool AutoLoad
        {
            set { autoLoad = value; }
            get { return autoLoad; }
        }
        /// <summary>
        /// PlayerPath is reset to the startup folder plus a trailing backslash so that
        /// "{3}player.swf" forms a full path, for example C:\App\Flash\player.swf. In both
        /// templates {1} and {2} take the width 480 and height 385, {3} the player folder, {4} the
        /// volume and {5} the autoload value. For example, a FileName of "my clip.flv" enters {0}
        /// as "my+clip.flv".
        /// </summary>
        private string RenderContents()
        {
            PlayerPath = Application.StartupPath + @"\Flash\";
            string playerTemplate = @"<script language='javascript'>var src = '{3}player';
if(!DetectFlashVer(9, 0, 0) && DetectFlashVer(8, 0, 0)) src = 'player8';
AC_FL_RunContent('codebase', 'http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=9,0,0,0', 'width', {1}, 'height', {2}, 'src', src, 'pluginspage', 'http://www.macromedia.com/go/getflashplayer',	'id', 'flvPlayer', 'allowFullScreen', 'true', 'movie', src, 'FlashVars','movie={0}&fgcolor=0x0b7ba4&bgcolor=0x333333&autoload={5}&autorewind=on&volume={4}');
</script>
<object id='flvPlayer' height='{2}' width='{1}'>
<param name='allowFullScreen' value='true'>
<param name='movie' value='{3}player.swf?movie={0}&fgcolor=0x0b7ba4&bgcolor=0x333333&autoload={5}&autorewind=on&volume={4}'>
<embed allowfullscreen='true' height='{2}' src='{3}player.swf?movie={0}&fgcolor=0x0b7ba4&bgcolor=0x333333&autoload={5}&autorewind=on&volume={4}'
type='application/x-shockwave-flash' width='{1}'></embed>
</object>

";
            // FileName is URL-encoded because it sits in a query string, here and in the markup
            // below, and AutoLoad becomes the flashvar value "on" or "off".
            string context = string.Format(playerTemplate, HttpUtility.UrlEncode(FileName), "480", "385", PlayerPath, Volume,AutoLoad?"on":"off");
            // Loads AC_RunActiveContent.js from the player folder and calls AC_FL_RunContent; the
            // noscript block holds plain object and embed markup for pages where script does not
            // run.
            string activeContentTemplate = @"<script src='{3}AC_RunActiveContent.js' language='javascript'></script>
<!-- saved from url=(0013)about:internet -->
<script language='javascript'> 
 AC_FL_RunContent('codebase', 'http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=9,0,0,0', 'width', '{1}', 'height', '{2}', 'src', ((!DetectFlashVer(9, 0, 0) && DetectFlashVer(8, 0, 0)) ? 'player' : 'player'), 'pluginspage', 'http://www.macromedia.com/go/getflashplayer', 'id', 'flvPlayer', 'allowFullScreen', 'true', 'allowScriptAccess', 'always', 'movie', ((!DetectFlashVer(9, 0, 0) && DetectFlashVer(8, 0, 0)) ? 'player' : 'player'), 'FlashVars', 'movie={0}&btncolor=0x333333&accentcolor=0x31b8e9&txtcolor=0xdddddd&volume={4}&autoload=on&autoplay=off&vTitle=Super Mario Brothers Lego Edition&showTitle=yes');
</script>
<noscript>
 <object width='{1}' height='{2}' id='flvPlayer'>
  <param name='allowFullScreen' value='true'><param name=""allowScriptAccess"" value=""always""> <param name='movie' value='{3}player.swf?movie={0}&btncolor=0x333333&accentcolor=0x31b8e9&txtcolor=0xdddddd&volume={4}&autoload={5}&autoplay=off&vTitle=Super Mario Brothers Lego Edition&showTitle=yes'><embed src='{3}player.swf?movie={0}&btncolor=0x333333&accentcolor=0x31b8e9&txtcolor=0xdddddd&volume={4}&autoload=on&autoplay=off&vTitle=Super Mario Brothers Lego Edition&showTitle=yes' width='{1}' height='{2}' allowFullScreen='true' type='application/x-shockwave-flash' allowScriptAccess='always'> </object></noscript>";
            // The string returned comes from this second template, formatted with the same six
            // arguments as the first.
            context = string.Format(activeContentTemplate, HttpUtility.UrlEncode(FileName), "480", "385", PlayerPath, Volume, AutoLoad ? "on" : "off");
            return context;
        }

      
    }
}
