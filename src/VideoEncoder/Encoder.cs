using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VideoEncoder
{
    /// <summary>
    /// Runs ffmpeg on a background thread. Progress is read from ffmpeg's own output: the input's
    /// "Duration:" line and each "time=" value. Both events are raised on the thread of the control
    /// handed in, so handlers may touch controls directly.
    /// </summary>
    public class Encoder
    {
        static readonly Regex durationRegex = new Regex(@"Duration:\s*(\d+):(\d+):(\d+(?:\.\d+)?)");
        static readonly Regex timeRegex = new Regex(@"time=\s*(-?)(\d+):(\d+):(\d+(?:\.\d+)?)");
        static readonly Regex frameRegex = new Regex(@"frame=\s*(\d+)");
        static readonly Regex fpsRegex = new Regex(@"fps=\s*(\d+)");
        // "%1" alone is the input; "%1.ext" is the output with that extension.
        static readonly Regex tokenRegex = new Regex(@"%1(\.\S+)?");

        private string ffmpegPath = "ffmpeg";
        public string FFmpegPath
        {
            get { return this.ffmpegPath; }
            set { this.ffmpegPath = value; }
        }

        public event EncodeProgressEventHandler OnEncodeProgress;
        public event EncodeFinishedEventHandler OnEncodeFinished;

        /// <summary>
        /// Encodes input into outputFile with a preset's arguments. threads is ffmpeg's encoding
        /// thread count; 0 or less lets ffmpeg choose.
        /// </summary>
        public void EncodeVideoAsync(VideoFile input, string encodingCommand, string outputFile, Control form, int threads)
        {
            string output = LocalPath(outputFile);
            string args = "-nostdin -i " + Quote(LocalPath(input.Path)) + " " + encodingCommand + ThreadsOption(threads) + " " + Quote(output);
            Start(args, output, form);
        }

        /// <summary>
        /// Runs a whole command such as "-i %1 -s 320x240 %1.avi": "%1" becomes the input file and
        /// "%1.ext" the output file, outputFile with its trailing dot followed by that extension.
        /// </summary>
        public void EncodeVideoAsyncAutoCommand(VideoFile input, string outputFile, Control form, int threads, string command)
        {
            string stem = LocalPath(outputFile).TrimEnd('.');
            string output = stem;
            string args = tokenRegex.Replace(command, delegate(Match m)
            {
                if (!m.Groups[1].Success)
                    return Quote(LocalPath(input.Path));
                output = stem + m.Groups[1].Value;
                return ThreadsOption(threads).TrimStart() + " " + Quote(output);
            });
            Start("-nostdin -y " + args, output, form);
        }

        static string ThreadsOption(int threads)
        {
            return threads > 0 ? " -threads " + threads : "";
        }

        static string Quote(string path)
        {
            return "\"" + path + "\"";
        }

        /// <summary>
        /// ffmpeg sees real paths: backslashes become the platform's separator where it is not one.
        /// </summary>
        static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        void Start(string arguments, string outputFile, Control form)
        {
            Thread worker = new Thread(delegate() { Run(arguments, outputFile, form); });
            worker.IsBackground = true;
            worker.Start();
        }

        void Run(string arguments, string outputFile, Control form)
        {
            StringBuilder log = new StringBuilder();
            log.AppendLine(ffmpegPath + " " + arguments);
            int exitCode = -1;
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(ffmpegPath, arguments);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardError = true;
                using (Process process = Process.Start(info))
                {
                    double duration = 0;
                    short lastPercentage = -1;
                    StringBuilder line = new StringBuilder();
                    char[] buffer = new char[4096];
                    int read;
                    // ffmpeg ends its progress lines with '\r', so both '\r' and '\n' end a line.
                    while ((read = process.StandardError.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        log.Append(buffer, 0, read);
                        for (int i = 0; i < read; i++)
                        {
                            if (buffer[i] != '\r' && buffer[i] != '\n')
                            {
                                line.Append(buffer[i]);
                                continue;
                            }
                            string text = line.ToString();
                            line.Length = 0;
                            Match m = durationRegex.Match(text);
                            if (m.Success && duration == 0)
                                duration = Seconds(m, 1);
                            m = timeRegex.Match(text);
                            if (!m.Success || duration <= 0)
                                continue;
                            double seconds = m.Groups[1].Value == "-" ? 0 : Seconds(m, 2);
                            EncodeProgressEventArgs e = new EncodeProgressEventArgs();
                            e.RawOutputLine = text;
                            e.Percentage = (short)Math.Max(0, Math.Min(100, seconds * 100 / duration));
                            Match frame = frameRegex.Match(text);
                            if (frame.Success) e.CurrentFrame = long.Parse(frame.Groups[1].Value);
                            Match fps = fpsRegex.Match(text);
                            if (fps.Success) e.FPS = (short)Math.Min(short.MaxValue, long.Parse(fps.Groups[1].Value));
                            if (e.Percentage != lastPercentage)
                            {
                                lastPercentage = e.Percentage;
                                Raise(form, OnEncodeProgress, e, false);
                            }
                        }
                    }
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                log.AppendLine(ex.Message);
            }

            EncodedVideo video = new EncodedVideo();
            video.EncodedVideoPath = outputFile;
            video.EncodingLog = log.ToString();
            video.Success = exitCode == 0 && File.Exists(outputFile);
            EncodeFinishedEventArgs finished = new EncodeFinishedEventArgs();
            finished.EncodedVideoInfo = video;
            Raise(form, OnEncodeFinished, finished, true);
        }

        static double Seconds(Match m, int first)
        {
            return int.Parse(m.Groups[first].Value) * 3600 + int.Parse(m.Groups[first + 1].Value) * 60
                + double.Parse(m.Groups[first + 2].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls the handler on the form's thread; with no usable form, on this thread. A form
        /// closed meanwhile gets nothing.
        /// </summary>
        void Raise(Control form, Delegate handler, EventArgs e, bool wait)
        {
            if (handler == null)
                return;
            object[] args = new object[] { this, e };
            if (form == null || !form.IsHandleCreated)
            {
                handler.DynamicInvoke(args);
                return;
            }
            try
            {
                if (wait)
                    form.Invoke(handler, args);
                else
                    form.BeginInvoke(handler, args);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
