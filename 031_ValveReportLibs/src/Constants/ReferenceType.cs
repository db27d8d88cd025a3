/// <summary>
/// 1120	General Information
/// 1123	PRV Performance Test Results
/// 1124	CV Performance Test Results
/// 1121	Defects Worksheet
/// 1122	Work Performed Worksheet
/// 833	Verification of Inlet Connected Piping
/// 834	Verification of Outlet Connected Piping
/// 832	Verification of External Condition
/// </summary>
namespace ValveReportLibs.Constants
{
    /// <summary>
    /// The members carry fixed numeric IDs, so casting an int such as 833 gives Inlet.
    /// </summary>
    public enum ReferenceType
    {
        External = 832,
        Inlet = 833,
        Outlet = 834,

        General = 1120,
        Defects = 1121,
        WorkPerformed = 1122,
        /// <summary>
        /// PrvQc is 1123 and CvQc is 1124, so they are declared out of numeric order.
        /// </summary>
        CvQc = 1124,
        PrvQc = 1123

    }
}
