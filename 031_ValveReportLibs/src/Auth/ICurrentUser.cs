using ValveReportLibs.InterFaces;

namespace ValveReportLibs.Auth
{
    /// <summary>
    /// A read-only view of the caller's decoded claims, raw token and report process handler.
    /// </summary>
    public interface ICurrentUser
    {
        SessionInfo sessionInfo { get; }
        string token { get; }
        IReportProcessHandler reportProcessHandler { get; }
    }
}
