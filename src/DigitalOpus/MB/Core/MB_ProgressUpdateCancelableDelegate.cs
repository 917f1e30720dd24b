namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// Progress callback taking a message and a float value, and returning a bool.
    /// </summary>
    public delegate bool ProgressUpdateCancelableDelegate( string msg, float progress );
}
