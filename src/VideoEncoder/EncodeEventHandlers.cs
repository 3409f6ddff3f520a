namespace VideoEncoder
{
    /// <summary>
    /// Handlers for the Encoder's events; both are raised on the thread of the control handed to
    /// the encode call.
    /// </summary>
    public delegate void EncodeProgressEventHandler(object sender, EncodeProgressEventArgs e);

    public delegate void EncodeFinishedEventHandler(object sender, EncodeFinishedEventArgs e);
}
