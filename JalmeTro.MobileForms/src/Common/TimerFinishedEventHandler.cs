namespace JalmeTro.MobileForms.Common
{
    /// <summary>
    /// Create event to notify caller that timer was completed.
    /// </summary>
    public delegate void TimerFinishedEventHandler();
}
