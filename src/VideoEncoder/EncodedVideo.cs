/*
 * A plain data holder for an encoding result: two file paths, log text and a success flag, each a
 * read-write property over a private field with no checks.
 */
namespace VideoEncoder
{
    public class EncodedVideo
    {
        private string videoPath;
        public string EncodedVideoPath
        {
            get { return this.videoPath; }
            set { this.videoPath = value; }
        }

        private string thumbnailPath;
        public string ThumbnailPath
        {
            get { return this.thumbnailPath; }
            set { this.thumbnailPath = value; }
        }

        private string encodingLog;
        public string EncodingLog
        {
            get { return this.encodingLog; }
            set { this.encodingLog = value; }
        }

        private bool success;
        /// <summary>
        /// Nothing links this flag to the other fields, so paths may be null whatever it says.
        /// </summary>
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
    }
}
