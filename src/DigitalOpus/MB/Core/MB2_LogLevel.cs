namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// Ordered levels; each later level includes everything from earlier ones.
    /// </summary>
    public enum MB2_LogLevel
    {
        none ,
        //show only errors
        error ,
        // show errors and warnings
        warn ,
        //everything in 1,2 and info
        info ,
        //everything in 3 and debug info
        debug ,
        //everything in 4 and trace info
        trace
    }
}
