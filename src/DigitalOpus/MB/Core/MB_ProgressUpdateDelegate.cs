namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// Progress callback taking a message and a float value, returning nothing.
    /// </summary>
    public delegate void ProgressUpdateDelegate( string msg, float progress );
}
