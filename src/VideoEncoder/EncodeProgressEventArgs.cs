/*
 * Event data for encode progress: the raw output line, frame rate, percentage, current frame and
 * total frames. Each is a plain settable property, and the class checks none of them against the
 * others.
 */
using System;

namespace VideoEncoder
{
    public class EncodeProgressEventArgs : EventArgs
    {
        string rawOutputLine;
        short currentFPS;
        /// <summary>
        /// The value is not clamped here, so keeping it in range is left to the code that fills it.
        /// </summary>
        short percentage;
        long currentFrame;
        long totalFrames;

        public string RawOutputLine
        {
            get { return this.rawOutputLine; }
            set { this.rawOutputLine = value; }
        }

        public short FPS
        {
            get { return this.currentFPS; }
            set { this.currentFPS = value; }
        }

        public short Percentage
        {
            get { return this.percentage; }
            set { this.percentage = value; }
        }

        public long CurrentFrame
        {
            get { return this.currentFrame; }
            set { this.currentFrame = value; }
        }

        public long TotalFrames
        {
            get { return this.totalFrames; }
            set { this.totalFrames = value; }
        }
    }
}
