// Stand-in for GaltaVia.FrameUtil.AppContants of the frame shell.
namespace GaltaVia.FrameUtil
{
    /// <summary>Values that identify this installation.</summary>
    public static class AppContants
    {
        /// <summary>
        /// The station this installation runs as (app setting "EnvironmentStationID").
        /// </summary>
        public static int EnvironmentStationID
        {
            get
            {
                int id;
                return int.TryParse(OptionManager.GetInstance().GetAppSettings("EnvironmentStationID"), out id) ? id : 0;
            }
        }
    }
}
