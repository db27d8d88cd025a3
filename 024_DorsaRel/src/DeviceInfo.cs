namespace DorsaRel
{
    public class DeviceInfo
    {
        public DeviceInfo()
        {
            //Hook up the properties so they are automatically instantiated
            PositionerInfo = new PositionerInfo();
            ValveInfo = new ValveInfo();
        }

        public PositionerInfo PositionerInfo { get; set; }
        /// <summary>
        /// ValveInfo has no members, so it serialises as an empty element.
        /// </summary>
        public ValveInfo ValveInfo { get; set; }
    }
}
