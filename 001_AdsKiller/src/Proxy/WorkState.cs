namespace AdsKiller.Proxy
{
    /// <summary>
    /// The steps of a Task, in the order it runs them.
    /// </summary>
    public enum WorkState
    {
        Connecting,
        Asking,
        Loading,
        Finished
    }
}
