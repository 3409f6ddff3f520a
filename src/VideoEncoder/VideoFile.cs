namespace VideoEncoder
{
    /// <summary>
    /// An input file for the encoder. The path is kept as given; the encoder quotes it.
    /// </summary>
    public class VideoFile
    {
        private string path;

        public VideoFile(string path)
        {
            this.path = path;
        }

        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }
    }
}
