/*
 * Passes the EncodedVideo from a finished encode to event handlers through EncodedVideoInfo.
 */
using System;

namespace VideoEncoder
{
    public class EncodeFinishedEventArgs : EventArgs
    {
        EncodedVideo encodedVideo;

        public EncodedVideo EncodedVideoInfo
        {
            get { return this.encodedVideo; }
            set { this.encodedVideo = value; }
        }
    }
}
