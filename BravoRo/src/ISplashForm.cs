namespace BravoRo
{
    /// <summary>
    /// A splash screen that shows the start's progress.
    /// </summary>
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }
}
