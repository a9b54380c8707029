namespace TorleLix.Record
{
    /// <summary>
    /// Handler of bfmpeg.OnFrameCodec; it receives the encoding progress.
    /// </summary>
    public delegate void FrameCodec(OnCodecEventArgs e);
}
