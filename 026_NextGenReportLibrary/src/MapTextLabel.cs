/*
 * Translates fixed English display texts into label key strings and passes any unknown text
 * through unchanged. The static constructor runs once and fills an ordered list of text-to-key
 * pairs, then copies that list into a dictionary that GetLabelMap searches. Both tables are static
 * and readonly and are only filled in the constructor, so every caller shares one table that is
 * complete before the first lookup. Lookups are case-sensitive, which is why some texts appear in
 * more than one casing. Several texts can share one key. A null input comes back as null, so
 * callers can pass an absent value straight through.
 */
using System.Collections.Generic;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Lookups need no instance, because GetLabelMap and both tables are static.
    /// </summary>
    class MapTextLabel
    {

        /// <summary>
        /// Holds the source pairs in declaration order, with the display text as key and the label
        /// key as value. Because it is a list, a text may repeat here, and the first listing of a
        /// text decides its mapping when the dictionary is built.
        /// </summary>
        static readonly
        List<KeyValuePair<string, string>> m_ReverseTextLabelList;

        /// <summary>
        /// Built from m_ReverseTextLabelList with the default string comparer, so a key matches
        /// only on exact, case-sensitive text.
        /// </summary>
        static readonly
        Dictionary<string, string> m_ReverseTextLabelMap;

        /// <summary>
        /// Runs once, before the class is first used, so GetLabelMap never sees a partly filled
        /// map.
        /// </summary>
        static MapTextLabel()
        {
            // Several texts map to one key: "Disable" and "OFF" both give LABEL_DISABLE, and
            // "FALSE" and "False" both give RPT_VALUE_FALSE because the map does not ignore case.
            // Some texts keep trailing punctuation, such as "Single Step:", and a lookup matches
            // them only if it includes that punctuation.
            m_ReverseTextLabelList =
            new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("Disable", "LABEL_DISABLE"),
                new KeyValuePair<string, string>("Enable", "LABEL_ENABLE"),
                new KeyValuePair<string, string>("Both", "RPT_VALUE_BOTH"),
                new KeyValuePair<string, string>("Open", "LABEL_COMMISSION_DOSWITCH_NORMALOPEN3"),
                new KeyValuePair<string, string>("Closed", "LABEL_COMMISSION_DOSWITCH_NORMALCLOSED3"),
                new KeyValuePair<string, string>("Always Normal Position", "LABEL_IOCFGT_ALWAYS_NORMAL_POSITION"),
                new KeyValuePair<string, string>("Failsafe", "PARA_DEVICEMODE_FAILSAFE"),
                new KeyValuePair<string, string>("Reset", "CTL_RESET"),
                new KeyValuePair<string, string>("Position Error", "CTL_POSITION_ERROR"),
                new KeyValuePair<string, string>("Tight Shutoff Active", "LABEL_IOCFGT_TIGHT_SHUTOFF_ACTIVE"),
                new KeyValuePair<string, string>("Position Low Limit", "RPT_VALUE_POSITION_LOW_LIMIT"),
                new KeyValuePair<string, string>("Position Upper Limit", "LABEL_P_POSITION_UPPER_LIMIT"),
                new KeyValuePair<string, string>("Manual Mode", "LABEL_IOCFGT_MANUAL_MODE"),
                new KeyValuePair<string, string>("Allow Local Buttons", "LABEL_IOCFGT_ALLOW_LOCAL_BUTTONS"),
                new KeyValuePair<string, string>("Lock out Local Cal-Config", "LABEL_IOCFGT_LOCK_OUT_LOCAL_CAL_CONFIG"),
                new KeyValuePair<string, string>("Lock out Local Manual", "LABEL_IOCFGT_LOCK_OUT_LOCAL_MANUAL"),
                new KeyValuePair<string, string>("Lock out All Buttons", "LABEL_IOCFGT_LOCK_OUT_ALL_BUTTONS"),
                new KeyValuePair<string, string>("English", "LABEL_IOCFGT_ENGLISH"),
                new KeyValuePair<string, string>("French", "LABEL_IOCFGT_FRENCH"),
                new KeyValuePair<string, string>("Air to Close", "LABEL_SW_AIR_TO_CLOSE"),
                new KeyValuePair<string, string>("Air to Open", "LABEL_SW_AIR_TO_OPEN"),
                new KeyValuePair<string, string>("1 Linear", "LABEL_OPTION_1_LINEAR"),
                new KeyValuePair<string, string>("2 Equal %(30)", "LABEL_OPTION_2_EQUAL"),
                new KeyValuePair<string, string>("3 Equal %(50)", "LABEL_OPTION_3_EQUAL"),
                new KeyValuePair<string, string>("4 Quick Open", "LABEL_OPTION_4_QUICK_OPEN"),
                new KeyValuePair<string, string>("5 Custom", "LABEL_OPTION_5_CUSTOM"),
                new KeyValuePair<string, string>("6 Camflex", "LABEL_OPTION_6_CAMFLEX"),
                new KeyValuePair<string, string>("Burst Mode Off", "LABEL_HART_BURST_MODE_OFF"),
                new KeyValuePair<string, string>("Burst Mode On", "LABEL_HART_BURST_MODE_ON"),
                new KeyValuePair<string, string>("Burst Mode Cmd1", "LABEL_HART_BURST_MODE_CMD1"),
                new KeyValuePair<string, string>("Burst Mode Cmd2", "LABEL_HART_BURST_MODE_CMD2"),
                new KeyValuePair<string, string>("Burst Mode Cmd3", "LABEL_HART_BURST_MODE_CMD3"),
                new KeyValuePair<string, string>("Standard Diagnostics", "LABEL_DIF_STANDARD_DIAGNOSTICS"),
                new KeyValuePair<string, string>("Advanced Diagnostics", "LABEL_GI_ADVANCED_DIAGNOSTICS"),
                new KeyValuePair<string, string>("Online Valve Diagnostics", "LABEL_ONLINE_VALVE_DIAGNOSTIC"),
                new KeyValuePair<string, string>("OFF", "LABEL_DISABLE"),
                new KeyValuePair<string, string>("ON", "LABEL_ENABLE"),
                new KeyValuePair<string, string>("Analog Position Input", "RPT_VALUE_ANALOG_POSITION_INPUT"),
                new KeyValuePair<string, string>("PV Analog Position Sensor", "LABEL_IOCFGT_PV_ANALOG_POSITION_SENSOR"),
                new KeyValuePair<string, string>("Remote Positon Sensor", "LABEL_IOCFGT_REMOTE_POSITON_SENSOR"),
                new KeyValuePair<string, string>("Internal Position Sensor", "LABEL_IOCFGT_INTERNAL_POSITION_SENSOR"),
                new KeyValuePair<string, string>("Double Acting", "LABEL_OPTION_DOUBLE_ACTING"),
                new KeyValuePair<string, string>("Single Acting", "LABEL_OPTION_SINGLE_ACTING"),
                new KeyValuePair<string, string>("Disconnect", "LABEL_DISCONNECT"),
                new KeyValuePair<string, string>("Setup", "PARA_DEVICEMODE_SETUP"),
                new KeyValuePair<string, string>("Manual", "PARA_DEVICEMODE_MANUAL"),
                new KeyValuePair<string, string>("Normal", "PARA_DEVICEMODE_NORMAL"),
                new KeyValuePair<string, string>("No Stick Slip", "CMB_VALVEKPI_NO_STICK_SLIP"),
                new KeyValuePair<string, string>("Stick Slip", "CMB_VALVEKPI_STICK_SLIP"),
                new KeyValuePair<string, string>("No Obstruction", "CMB_VALVEKPI_NO_OBSTRUCTION"),
                new KeyValuePair<string, string>("Obstruction Low", "CMB_VALVEKPI_OBSTRUCTION_LOW"),
                new KeyValuePair<string, string>("Obstruction High", "CMB_VALVEKPI_OBSTRUCTION_HIGH"),
                new KeyValuePair<string, string>("FALSE", "RPT_VALUE_FALSE"),
                new KeyValuePair<string, string>("TRUE", "RPT_VALUE_TRUE"),
                new KeyValuePair<string, string>("False", "RPT_VALUE_FALSE"),
                new KeyValuePair<string, string>("True", "RPT_VALUE_TRUE"),
                new KeyValuePair<string, string>("Descriptor", "PARA_DESCRIPTOR"),
                new KeyValuePair<string, string>("Speed", "LABEL_CTRL_OPTI_BTL1"),
                new KeyValuePair<string, string>("Start", "CTL_STD_SIG_CONFIG_START"),
                new KeyValuePair<string, string>("End", "LABEL_TUNE_END"),
                new KeyValuePair<string, string>("Sample Rate", "LABEL_ST_SAMPLE_RATE"),
                new KeyValuePair<string, string>("Step Time", "LABEL_STEP_CONF_STEP_TIME"),
                new KeyValuePair<string, string>("Step Size", "LABEL_ST_STEP_SIZE"),
                new KeyValuePair<string, string>("Direction", "LABEL_ST_DIRECTION"),
                new KeyValuePair<string, string>("Around Type", "LABEL_ST_AROUND_TYPE"),
                new KeyValuePair<string, string>("Max Step", "LABEL_ST_MAX_STEP"),
                new KeyValuePair<string, string>("Ways", "RPT_VALUE_WAYS"),
                new KeyValuePair<string, string>("Step Increase", "LABEL_ST_STEP_INCREASE"),
                new KeyValuePair<string, string>("Interval", "RPT_VALUE_INTERVAL"),
                new KeyValuePair<string, string>("Average Error", "RPT_VALUE_AVERAGE_ERROR"),
                new KeyValuePair<string, string>("T63", "RPT_VALUE_T63"),
                new KeyValuePair<string, string>("T86", "LABEL_TUNE_T86"),
                new KeyValuePair<string, string>("Td", "RPT_VALUE_TD"),
                new KeyValuePair<string, string>("Max OverShoot", "RPT_VALUE_MAX_OVERSHOOT"),
                new KeyValuePair<string, string>("Stroke Time", "RPT_VALUE_STROKE_TIME"),
                new KeyValuePair<string, string>("Velocity", "RPT_VALUE_VELOCITY"),
                new KeyValuePair<string, string>("Single Step:", "RPT_VALUE_SINGLE_STEP"),
                new KeyValuePair<string, string>("Multiple Steps:", "RPT_VALUE_MULTIPLE_STEPS"),
                new KeyValuePair<string, string>("Pattern Steps:", "RPT_VALUE_PATTERN_STEPS"),
                new KeyValuePair<string, string>("Custom Steps", "RPT_VALUE_CUSTOM_STEPS"),
                new KeyValuePair<string, string>("Step Test:", "RPT_VALUE_STEP_TEST"),
                new KeyValuePair<string, string>("One Way", "LABEL_STEP_CONF_ONE_WAY"),
                new KeyValuePair<string, string>("Both Ways", "LABEL_STEP_CONF_BOTH_WAYS"),
                new KeyValuePair<string, string>("Around Middle", "LABEL_STEP_CONF_AROUND_MIDDLE"),
                new KeyValuePair<string, string>("Around Current Setpoint", "LABEL_STEP_CONF_AROUND_CURRENT_SETPOINT"),
                new KeyValuePair<string, string>("Up and Down", "LABEL_STEP_CONF_UP_AND_DOWN"),
                new KeyValuePair<string, string>("Up", "LABEL_STEP_CONF_UP"),
                new KeyValuePair<string, string>("Down", "LABEL_STEP_CONF_DOWN"),
                new KeyValuePair<string, string>("Fail High(>21mA)", "LABEL_FAIL_HIGH"),
                new KeyValuePair<string, string>("Fail Low(<3.6mA)", "LABEL_FAIL_LOW"),
                new KeyValuePair<string, string>("No", "LABEL_NO"),
                new KeyValuePair<string, string>("Yes", "LABEL_YES"),
                new KeyValuePair<string, string>("loW", "DGT_SS_LOWX"),
                new KeyValuePair<string, string>("High", "DGT_SS_HIGHX"),
            };

            // Sized to the list count, which is the most entries the map can receive, so adding
            // entries never needs to grow it.
            m_ReverseTextLabelMap = new Dictionary<string, string>(m_ReverseTextLabelList.Count);
            foreach (KeyValuePair<string, string> n in m_ReverseTextLabelList)
            {
                // Skipping a key that is already present keeps the first pair for a repeated text.
                // Dictionary.Add would throw ArgumentException on a duplicate, which would fail
                // the type initializer, and every later use of the class would then throw
                // TypeInitializationException.
                if (!m_ReverseTextLabelMap.ContainsKey(n.Key))
                {
                    m_ReverseTextLabelMap.Add(n.Key, n.Value);
                }
            }

        }

        /// <summary>
        /// Returns the label key for text, or text itself when it has no entry. For example, "Air
        /// to Open" gives LABEL_SW_AIR_TO_OPEN, while "air to open" has no exact match and comes
        /// back unchanged as "air to open".
        /// </summary>
        public static string GetLabelMap(string text)
        {
            string result = null;
            // Null is checked first because Dictionary.TryGetValue throws ArgumentNullException on
            // a null key. A null input therefore skips the lookup and yields the initial null.
            if (text != null)
            {
                // On a miss, TryGetValue sets result to null, so it is replaced with the input to
                // pass unknown text through unchanged.
                if (!m_ReverseTextLabelMap.TryGetValue(text, out result))
                {
                    result = text;
                }
            }
            // result is null only when text was null; otherwise it is either a label key or the
            // original text.
            return result;
        }

        List<int> l = new List<int>() { 1, 2 };
    }
}
