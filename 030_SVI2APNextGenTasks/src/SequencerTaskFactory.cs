/*
 * Builds the catalog of sequencer tasks a host can run against the device, along with each task's
 * parameters, allowed values and input checks. ListTasks pins the calling thread to an en-US
 * culture, calls each private builder in a fixed order and wraps the resulting list in a
 * SequencerTaskDefinitions. Every builder follows the same pattern: BeginInit, set name, display
 * name, category, error policy and timeout, add parameters, attach handlers, then EndInit.
 * Parameters of one task share state only through task.Parameters, a dictionary keyed by parameter
 * name, which validators and the step-test handler read to compare sibling values. Those lookups
 * depend on the exact name strings, and most handlers return early while the task is still
 * initializing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GaltaVia.SequencerInterface;

namespace SVI2APNextGenTasks
{
    public class SequencerTaskFactory : ISequencerTaskFactory
    {
        /// <summary>
        /// Entry point for the host: returns every task definition in one call and changes the
        /// culture of the calling thread as a side effect, so any code that later runs on that
        /// thread parses numbers the same way.
        /// </summary>
        public SequencerTaskDefinitions ListTasks()
        {
            // This setting is in case the language setting of the system is not English, then task might be abnormal
            CultureInfo culture = new CultureInfo("en-US");
            // new CultureInfo("en-US") can pick up user overrides when en-US is also the current
            // user locale, so the decimal separator is set explicitly; Convert.ToDecimal in the
            // validators below parses with the current culture, and "0.5" must mean one half
            // rather than fail under a comma-decimal setting.
            culture.NumberFormat.NumberDecimalSeparator = ".";
            // Only the current thread is changed; validators invoked on another thread parse with
            // that thread's own culture.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Each builder returns a fully initialized task, and the list keeps the order in which
            // they are added here, grouped by the category comments.
            IList<SequencerTask> tasks = new List<SequencerTask>();

            // Configuration

            tasks.Add(GetPFCModeTask());
            tasks.Add(GetSetTagTask());
            tasks.Add(GetSetAddressTask());
            tasks.Add(GetAirActionTask());
            tasks.Add(GetChangeModeTask());

            // Calibration
            tasks.Add(GetFindStopTask());
            tasks.Add(GetAutoTuneTask());

            // Diagnostics
            tasks.Add(GetClearFaultTask());
            tasks.Add(GetRunStepTestTask());
            tasks.Add(GetRunRampTestTask());
            tasks.Add(GetStdSignatureTask());
            tasks.Add(GetExtSignatureTask());

            // The two strings are passed through unchanged alongside the list.
            return new SequencerTaskDefinitions(tasks, "SVI3DTM.DTMCore", "SVI3");
        }

        /// <summary>
        /// Member names become the Category strings through ToString, so renaming a member changes
        /// the category text each task reports.
        /// </summary>
        private enum TaskCategory
        {
            Configuration,
            Calibration,
            Diagnostics
        }

        #region Configuration
        /// <summary>
        /// One choice parameter with keys "0" and "1" and default "0"; OnErrorStop is false, unlike
        /// the configuration tasks, which set it to true.
        /// </summary>
        private static SequencerTask GetClearFaultTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "ClearFault";
            task.DisplayName = "Clear Faults";
            task.Category = TaskCategory.Diagnostics.ToString();
            task.OnErrorStop = false;

            //WriteProperty/Params: Clear Mode

            SequencerTaskParameter param1 = task.AddParameter("ClearMode", "Clear Mode", "Choose the clear mode.", "0", typeof(string), true);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("0", "Current");
            param1.ValueList.Add("1", "All");

            task.EndInit();
            return task;
        }

        /// <summary>
        /// The keys are "0", "1" and "3" with no "2", so code must match on key strings and never
        /// on list position; the default "3" is the last entry.
        /// </summary>
        private static SequencerTask GetChangeModeTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "ChangeMode";
            task.DisplayName = "Change Mode";
            task.Category = TaskCategory.Configuration.ToString();
            task.OnErrorStop = true;

            //WriteProperty/Params: Target Mode
            SequencerTaskParameter param1 = task.AddParameter("TargetMode", "Target Mode", "Choose the target mode.", "3", typeof(string), true);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("0", "Setup");
            param1.ValueList.Add("1", "Manual");
            param1.ValueList.Add("3", "Normal");

            task.EndInit();
            return task;
        }

        /// <summary>
        /// HideTask is set, and the only option "0" is also the default, so the parameter has
        /// exactly one possible value.
        /// </summary>
        private static SequencerTask GetPFCModeTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();

            task.HideTask = true;
            task.Name = "CheckDeviceMode";
            task.DisplayName = "Device Mode";
            task.Category = TaskCategory.Configuration.ToString();
            task.OnErrorStop = true;

            //ReadParameter/Params: Device Mode
            SequencerTaskParameter param1 = task.AddParameter("DeviceMode", "Device Mode", "Device mode.", "0", typeof(string), true);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("0", "The same as following Result");

            task.EndInit();
            return task;
        }
        #endregion

        #region Calibration

        /// <summary>
        /// The timeout is in milliseconds: 30 × 60 × 1000 = 1,800,000.
        /// </summary>
        private static SequencerTask GetAutoTuneTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "AutoTune";
            task.DisplayName = "Auto Tune";
            task.Category = TaskCategory.Calibration.ToString();
            task.OnErrorStop = false;
            // Thirty minutes expressed in milliseconds.
            task.Timeout = 30 * 60 * 1000; // 30 minutes

            //WriteProperty/Params: Aggressiveness
            SequencerTaskParameter param1 = task.AddParameter("Aggressiveness", "Aggressiveness",
                "Choose whether to tune for fast response or no overshoot.", "0", typeof(string), true);
            // Nineteen string keys from "-9" to "9"; only the two ends and "0" carry descriptive
            // labels, and the default "0" is the middle entry.
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("-9", "-9: Relaxed");
            param1.ValueList.Add("-8", "-8");
            param1.ValueList.Add("-7", "-7");
            param1.ValueList.Add("-6", "-6");
            param1.ValueList.Add("-5", "-5");
            param1.ValueList.Add("-4", "-4");
            param1.ValueList.Add("-3", "-3");
            param1.ValueList.Add("-2", "-2");
            param1.ValueList.Add("-1", "-1");
            param1.ValueList.Add("0", "0: Normal");
            param1.ValueList.Add("1", "1");
            param1.ValueList.Add("2", "2");
            param1.ValueList.Add("3", "3");
            param1.ValueList.Add("4", "4");
            param1.ValueList.Add("5", "5");
            param1.ValueList.Add("6", "6");
            param1.ValueList.Add("7", "7");
            param1.ValueList.Add("8", "8");
            param1.ValueList.Add("9", "9: Aggressive");

            // Supply Pressure (20~120PSI)  
            NumericRangeTaskParameter param2 = new NumericRangeTaskParameter(task, 20M, 120M, "psi", "^\\d{0,4}(\\.\\d{0,2})?$", "decimal");
            param2.Name = "SupplyPressure";
            param2.DisplayName = "Supply Pressure in psi";
            param2.Description = "Air Supply Pressure in psi. It must be between 20 to 120 for psi.";
            param2.Value = "30";
            // The parameter is hidden, so unless something changes it the value stays at the
            // default "30", which lies inside 20–120.
            param2.HideParameter = true;
            param2.DataType = typeof(decimal);
            // This parameter is built directly rather than through AddParameter, so it has to be
            // added to task.Parameters by hand under its own Name, which must therefore be set
            // first.
            task.Parameters.Add(param2.Name, param2);

            task.EndInit();
            return task;
        }

        /// <summary>
        /// Builds a calibration task with a single numeric parameter and a 40 × 60 × 1000 =
        /// 2,400,000 ms timeout.
        /// </summary>
        private static SequencerTask GetFindStopTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "FindStops";
            task.DisplayName = "Find Stops";
            task.Category = TaskCategory.Calibration.ToString();
            task.OnErrorStop = false;
            task.Timeout = 40 * 60 * 1000; // 40 minutes

            // A fresh dictionary is assigned before any parameter is added, so Dictionary.Add
            // cannot fail on a duplicate key here.
            task.Parameters = new Dictionary<string, SequencerTaskParameter>();
            // Open Stop Adjust (60 to 100%)   
            NumericRangeTaskParameter param1 = new NumericRangeTaskParameter(task, 60M, 100M, "%", "^\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param1.Name = "OpenStopAdjustment";
            param1.DisplayName = "Open Stop Adjustment in %";
            param1.Description = "Open stop adjustment.";
            // The default "100" sits exactly on the upper bound of the 60–100 range.
            param1.Value = "100";
            param1.DataType = typeof(decimal);
            task.Parameters.Add(param1.Name, param1);

            task.EndInit();
            return task;
        }
        #endregion

        #region Diagnostics

        /// <summary>
        /// The tag must be non-blank, at most 8 characters and free of the listed characters; the
        /// default "CV0000" is 6 characters and passes.
        /// </summary>
        private static SequencerTask GetSetTagTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "SetTag";
            task.DisplayName = "Set Tag";
            task.Category = TaskCategory.Configuration.ToString();
            task.OnErrorStop = true;
            SequencerTaskParameter param1 = task.AddParameter("PDTag", "Device Tag", "Set the device tag.", "CV0000", typeof(string), true);
            param1.IsRequired = true;
            // The check runs on every value change once initialization is over; setting arg.Error
            // reports the failure, and leaving it unset accepts the value.
            param1.ValidateValue += (sender, arg) =>
            {
                SequencerTaskParameter param = sender as SequencerTaskParameter;
                // During BeginInit/EndInit the default is assigned before the task is complete, so
                // validation is skipped until then.
                if (param.Task.Initializing) return;

                // Trim is used only for the emptiness test, so "   " is rejected as missing.
                if (!string.IsNullOrEmpty(arg.Value.Trim()))
                {
                    // Length is measured on the untrimmed value, so " AB " counts as 4 characters,
                    // and "CV-123456" (9) is rejected.
                    if (arg.Value.Length > 8)
                    {
                        arg.Error = "Device Tag cannot be longer than 8 characters.";
                    }
                    else if (arg.Value.IndexOfAny("`~|{}<>&\\".ToCharArray()) != -1)
                    {
                        arg.Error = "Device Tag cannot contain these invalid characters: ` ~ | { } < > & \\";
                    }
                }
                else
                {
                    arg.Error = "Device Tag Required.";
                }
            };
            // The converter is attached after the validator; both are applied by
            // SequencerTaskParameter, whose order of use is not set here.
            param1.Converter = new UppercaseConverter();

            task.EndInit();
            return task;
        }
        /// <summary>
        /// A one-minute (60,000 ms) task whose single ushort parameter uses the four-argument
        /// constructor, which has no format pattern.
        /// </summary>
        private static SequencerTask GetSetAddressTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "SetAddress";
            task.DisplayName = "Set Address";
            task.Category = TaskCategory.Configuration.ToString();
            task.OnErrorStop = true;
            task.Timeout = 1 * 60 * 1000; // 1 minute
            task.Parameters = new Dictionary<string, SequencerTaskParameter>();
            // The numeric range is 0 to 63 whatever the protocol revision; the narrower 0–15 limit
            // appears only in the description text.
            NumericRangeTaskParameter param = new NumericRangeTaskParameter(task, 0M, 63M, string.Empty);
            param.Name = "Address";
            param.DisplayName = "Device Address";
            param.Description = "Set the device address. HART5: 0~15; HART6 or higher: 0 ~ 63 ";
            param.Value = "0";
            param.DataType = typeof(ushort);
            task.Parameters.Add(param.Name, param);
            task.EndInit();
            return task;
        }

        /// <summary>
        /// With Timeout at int.MaxValue milliseconds (about 24.8 days), the run is effectively
        /// bounded by the test itself rather than by the sequencer.
        /// </summary>
        private static SequencerTask GetRunRampTestTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "RunRampTest";
            task.DisplayName = "Run Ramp Test";
            task.Category = TaskCategory.Diagnostics.ToString();
            task.OnErrorStop = false;
            task.Timeout = int.MaxValue;

            task.Parameters = new Dictionary<string, SequencerTaskParameter>();
            // Sample Rate (1 to 10 samples/10 seconds)
            NumericRangeTaskParameter param1 = new NumericRangeTaskParameter(task, 1M, 10M, "samples/10s", "^[+]?\\d{0,5}$", "decimal");
            param1.Name = "SampleRate";
            param1.DisplayName = "Sample Rate in samples/10s";
            param1.Description = "Sample Rate, required for Ramp Test.";
            param1.Value = "10";
            // All four ramp parameters are marked not required, unlike the signature tasks, which
            // leave IsRequired unset.
            param1.IsRequired = false;
            param1.DataType = typeof(ushort);
            task.Parameters.Add(param1.Name, param1);
            // Each handler is attached after the parameter is added, so adding it cannot trigger
            // this handler.
            param1.ValidateValue += RunRampTestParameter_ValidateValue;
            // Start Position (-5 to 105%)
            NumericRangeTaskParameter param2 = new NumericRangeTaskParameter(task, -5M, 105M, "%", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param2.Name = "StartPosition";
            param2.DisplayName = "Start Position in %";
            param2.Description = "Set the start position in %, required for Ramp Test.";
            param2.Value = "10";
            param2.DataType = typeof(decimal);
            param2.IsRequired = false;
            task.Parameters.Add(param2.Name, param2);
            param2.ValidateValue += RunRampTestParameter_ValidateValue;
            // End Position (-5 to 105%)
            NumericRangeTaskParameter param3 = new NumericRangeTaskParameter(task, -5M, 105M, "%", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param3.Name = "EndPosition";
            param3.DisplayName = "End Position in %";
            param3.Description = "Set the end position in %, required for Ramp Test.";
            // The defaults 10 and 90 lie inside the -5–105 range and differ by 80.
            param3.Value = "90";
            param3.DataType = typeof(decimal);
            param3.IsRequired = false;
            task.Parameters.Add(param3.Name, param3);
            param3.ValidateValue += RunRampTestParameter_ValidateValue;
            // Speed Level (1 to 10)  
            NumericRangeTaskParameter param4 = new NumericRangeTaskParameter(task, 1M, 10M, "", "^\\d{0,2}$", "decimal");
            param4.Name = "SpeedLevel";
            param4.DisplayName = "Speed Level (1 to 10)";
            param4.Description = "Valve move speed, required for Ramp Test.";
            param4.Value = "4";
            param4.DataType = typeof(ushort);
            param4.IsRequired = false;
            task.Parameters.Add(param4.Name, param4);
            param4.ValidateValue += RunRampTestParameter_ValidateValue;
            task.EndInit();
            return task;
        }

        private static void RunRampTestParameter__AfterSetValue(object sender, EventArgs e)
        {
        }

        private static void RunRampTestParameter_ValidateValue(object sender, SequencerTaskParameter.ValidateValueEventArgs e)
        {
        }


        /// <summary>
        /// Keys "0" and "1" map to the two air actions; the default "1" is the second entry.
        /// </summary>
        private static SequencerTask GetAirActionTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "AirAction";
            task.DisplayName = "Air Action";
            task.Category = TaskCategory.Configuration.ToString();
            task.OnErrorStop = true;
            SequencerTaskParameter param1 = task.AddParameter("AirAction", "Air Action", "Choose the air action.", "1", typeof(string), true);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("0", "Air to Close");
            param1.ValueList.Add("1", "Air to Open");
            task.EndInit();
            return task;
        }

        /// <summary>
        /// Builds a signature task with a numeric speed level and a choice of where to save the
        /// curve on the device.
        /// </summary>
        private static SequencerTask GetStdSignatureTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "StdSignature";
            task.DisplayName = "Standard Signature";
            task.Category = TaskCategory.Diagnostics.ToString();
            task.OnErrorStop = false;
            task.Timeout = int.MaxValue;

            task.Parameters = new Dictionary<string, SequencerTaskParameter>();
            // Speed Level (1 to 10)  
            NumericRangeTaskParameter param1 = new NumericRangeTaskParameter(task, 1M, 10M, "", "^\\d{0,3}$", "decimal");
            param1.Name = "StdSpeedLevel";
            param1.DisplayName = "Speed Level (1 to 10)";
            param1.Description = "Speed Level";
            param1.Value = "4";
            param1.DataType = typeof(ushort);
            task.Parameters.Add(param1.Name, param1);
            // Save to Device(Baseline 1/ Baseline 2)
            SequencerTaskParameter param2 = task.AddParameter("SaveDevice", "Save to Device", "Set signature test as Baseline1 or Baseline2 curve in device.", "2", typeof(string), true);
            param2.ValueList = new Dictionary<string, string>();
            param2.ValueList.Add("1", "To Baseline1");
            param2.ValueList.Add("2", "To Baseline2");
            param2.ValueList.Add("0", "None");
            task.EndInit();
            return task;
        }

        /// <summary>
        /// Start and stop positions validate against each other, so their names must match the
        /// "StartPosition" and "StopPosition" keys the handlers look up.
        /// </summary>
        private static SequencerTask GetExtSignatureTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "ExtSignature";
            task.DisplayName = "Extended Act. Signature";
            task.Category = TaskCategory.Diagnostics.ToString();
            task.OnErrorStop = false;
            task.Timeout = int.MaxValue;

            task.Parameters = new Dictionary<string, SequencerTaskParameter>();
            // Start Position (-5 to 105%)
            NumericRangeTaskParameter param1 = new NumericRangeTaskParameter(task, -5M, 105M, "", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param1.Name = "StartPosition";
            param1.DisplayName = "Start Position (%)";
            param1.Description = "Start Position (%)";
            // The defaults -1 and 101 lie inside -5–105 and differ by 102, which satisfies the
            // 10-point gap the handlers require.
            param1.Value = "-1";
            param1.DataType = typeof(decimal);
            task.Parameters.Add(param1.Name, param1);
            // Handlers are attached after Add, so a default assigned during initialization is not
            // checked, and the Initializing guard below skips validation until EndInit.
            param1.ValidateValue += (sender, arg) =>
            {
                SequencerTaskParameter param = sender as SequencerTaskParameter;
                // Without this guard, a check fired before StopPosition is added would fail: the
                // dictionary indexer throws KeyNotFoundException for a missing key.
                if (param.Task.Initializing) return;
                if (!string.IsNullOrEmpty(arg.Value))
                {
                    // The gap is absolute, so the order does not matter; with stop at 50, start 45
                    // gives |50 − 45| = 5 < 10 and is rejected, while start 40 gives exactly 10
                    // and is accepted.
                    if (Math.Abs(Convert.ToDecimal(param.Task.Parameters["StopPosition"].Value) - Convert.ToDecimal(arg.Value)) < 10)
                    {
                        // Each side is checked against the other's stored value at that moment, so
                        // editing one does not re-check the other.
                        arg.Error = "The difference between Start Position and Stop Position should be at least 10%.";
                    }
                }
            };
            // Stop Position (-5 to 105%)
            NumericRangeTaskParameter param2 = new NumericRangeTaskParameter(task, -5M, 105M, "", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param2.Name = "StopPosition";
            param2.DisplayName = "Stop Position (%)";
            param2.Description = "Stop Position (%)";
            param2.Value = "101";
            param2.DataType = typeof(decimal);
            task.Parameters.Add(param2.Name, param2);
            param2.ValidateValue += (sender, arg) =>
            {
                SequencerTaskParameter param = sender as SequencerTaskParameter;
                if (param.Task.Initializing) return;
                if (!string.IsNullOrEmpty(arg.Value))
                {
                    // This mirrors the start handler with its operands swapped; Math.Abs makes the
                    // two checks give the same result for the same pair.
                    if (Math.Abs(Convert.ToDecimal(arg.Value) - Convert.ToDecimal(param.Task.Parameters["StartPosition"].Value)) < 10)
                    {
                        arg.Error = "The difference between Start Position and Stop Position should be at least 10%.";
                    }
                }
            };
            // Speed Level (1 to 10)  
            NumericRangeTaskParameter param3 = new NumericRangeTaskParameter(task, 1M, 10M, "", "^\\d{0,3}$", "decimal");
            param3.Name = "ExtSpeedLevel";
            param3.DisplayName = "Speed Level (1 to 10)";
            param3.Description = "Speed Level";
            param3.Value = "4";
            param3.DataType = typeof(ushort);
            task.Parameters.Add(param3.Name, param3);
            task.EndInit();
            return task;
        }

        /// <summary>
        /// The step test shows a different set of parameters for each StepTestType; the
        /// AfterSetValue handler on that choice switches parameters on and off, and
        /// RunStepTestParameter_ValidateValue enforces the cross-field rules.
        /// </summary>
        private static SequencerTask GetRunStepTestTask()
        {
            SequencerTask task = new SequencerTask();
            task.BeginInit();
            task.Name = "RunStepTest";
            task.DisplayName = "Run Step Test";
            task.Category = TaskCategory.Diagnostics.ToString();
            task.OnErrorStop = false;
            task.Timeout = int.MaxValue;

            //WriteProperty/Params: StepTestType
            //Write the Step Test Type to be used.

            SequencerTaskParameter param1 = task.AddParameter("StepTestType", "Step Test Type", "Set the step test type.", "1", typeof(string), true);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("1", "Single Step");
            param1.ValueList.Add("2", "Multiple Steps");
            param1.ValueList.Add("3", "Pattern Steps");
            // This runs after every change of StepTestType and walks every parameter of the task,
            // including StepTestType itself, which matches no case.
            param1.AfterSetValue += (sender, _) =>
            {
                SequencerTaskParameter param = sender as SequencerTaskParameter;

                foreach (SequencerTaskParameter p in param.Task.Parameters.Values)
                {
                    switch (p.Name)
                    {
                        //Dimanic State the parameters, enable or disable their actived state and set their default value.
                        case "Ways":
                            // The chained assignment gives IsEnabled and IsRequired the same
                            // value, so in this handler a parameter is required exactly when it is
                            // enabled.
                            p.IsEnabled = p.IsRequired = (param.Value == "1" || param.Value == "2");
                            //if user select "Single Step" or  "Multi Steps" then set the default value is "1" for Direction
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                p.Value = "1";
                            }
                            break;
                        case "AroundType":
                            // For example, switching to "3" makes AroundType required; if it is
                            // empty it becomes "2", while Ways, StartPosition, EndPosition and
                            // StepSize become not required and are cleared below.
                            p.IsEnabled = p.IsRequired = param.Value == "3";
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select " Patter Steps" then set the AroundType default value is "Around Current Setpoint"
                                p.Value = "2";
                            }
                            break;
                        case "Direction":
                            p.IsEnabled = p.IsRequired = param.Value == "3";
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select " Patter Steps" then set the Direction default value is "Up and Down"
                                p.Value = "1";
                            }
                            break;
                        case "SampleRate":
                            // SampleRate and StepTime are required for all three step types, so
                            // they are cleared only if StepTestType holds some other value.
                            p.IsEnabled = p.IsRequired = (param.Value == "1" || param.Value == "2" || param.Value == "3");
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select "Single Step" or  "Multi Steps"  or " Patter Steps" then set the default value is "10"
                                p.Value = "10";
                            }
                            break;
                        case "StartPosition":
                            p.IsEnabled = p.IsRequired = (param.Value == "1" || param.Value == "2");
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select "Single Step" or  "Multi Steps"  then set the default value is "10"
                                p.Value = "10";
                            }
                            break;
                        case "EndPosition":
                            p.IsEnabled = p.IsRequired = (param.Value == "1" || param.Value == "2");
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select "Single Step" or  "Multi Steps" then set the default value is "90"
                                p.Value = "90";
                            }
                            break;
                        case "StepTime":
                            p.IsEnabled = p.IsRequired = (param.Value == "1" || param.Value == "2" || param.Value == "3");
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select "Single Step" or  "Multi Steps" or " Patter Steps" then set the default value is "10"
                                p.Value = "10";
                            }
                            break;
                        case "StepSize":
                            // StepSize is tied to "2" alone; choosing "1" disables it and blanks
                            // it on the same pass.
                            p.IsEnabled = p.IsRequired = param.Value == "2";
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //if user select "Multi Steps" then set the default value '10".
                                p.Value = "10";
                            }
                            break;
                        case "MaxStep":
                            p.IsEnabled = p.IsRequired = param.Value == "3";
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //If user select "Pattern Steps" then set the default value "10".
                                p.Value = "10";
                            }
                            break;
                        case "StepIncrease":
                            p.IsEnabled = p.IsRequired = param.Value == "3";
                            if (!param.Task.Initializing && p.IsRequired && string.IsNullOrEmpty(p.Value))
                            {
                                //If user select "Pattern Steps" then set the default value "0.5".
                                p.Value = "0.5";
                            }
                            break;
                    }
                    // Clearing every parameter that is not required means disabled fields are
                    // blank, which the validator's "of no meaning" check depends on; a case that
                    // sets IsRequired false for a field must therefore accept losing its value.
                    if (!p.IsRequired)
                    {
                        p.Value = null;
                    }
                }
            };

            //"Ways"
            param1 = task.AddParameter("Ways", "Direction", "Set direction, required for Single Step and Multiple Steps.", "1", typeof(string), false);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("1", "One Way");
            param1.ValueList.Add("2", "Both Ways");
            param1.ValidateValue += RunStepTestParameter_ValidateValue;

            //AroundType
            param1 = task.AddParameter("AroundType", "Around Type", "Set around type, required for Pattern Steps.", null, typeof(string), false);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("1", "Around Middle");
            param1.ValueList.Add("2", "Around Current Setpoint");
            param1.IsEnabled = false;
            param1.ValidateValue += RunStepTestParameter_ValidateValue;

            //Direction
            param1 = task.AddParameter("Direction", "Direction", "Choose direction, required for Pattern Steps.", null, typeof(string), false);
            param1.ValueList = new Dictionary<string, string>();
            param1.ValueList.Add("1", "Up and Down");
            param1.ValueList.Add("2", "Up");
            param1.ValueList.Add("3", "Down");
            param1.IsEnabled = false;
            param1.ValidateValue += RunStepTestParameter_ValidateValue;

            //SampleRate
            NumericRangeTaskParameter param2 = new NumericRangeTaskParameter(task, 2M, 20M, "samples/s", "^[+]?\\d{0,3}$", "decimal");
            param2.Name = "SampleRate";
            param2.DisplayName = "Sample Rate in samples/s";
            param2.Description = "Sample Rate, required for Single Step, Multiple Steps and Pattern Steps.";
            param2.Value = "10";
            param2.IsRequired = false;
            param2.DataType = typeof(ushort);
            task.Parameters.Add(param2.Name, param2);
            param2.ValidateValue += RunStepTestParameter_ValidateValue;
            //"StartPosition"
            NumericRangeTaskParameter param3 = new NumericRangeTaskParameter(task, -5M, 105M, "%", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param3.Name = "StartPosition";
            param3.DisplayName = "Start Position in %";
            param3.Description = "Set the start position in %, required for Single Step and Multiple Steps.";
            param3.Value = "10";
            param3.IsRequired = false;
            param3.DataType = typeof(decimal);
            task.Parameters.Add(param3.Name, param3);
            param3.ValidateValue += RunStepTestParameter_ValidateValue;

            //"EndPosition"
            NumericRangeTaskParameter param4 = new NumericRangeTaskParameter(task, -5M, 105M, "%", "^[+-]?\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param4.Name = "EndPosition";
            param4.DisplayName = "End Position in %";
            param4.Description = "Set the end position in %, required for Single Step and Multiple Steps.";
            param4.Value = "90";
            param4.IsRequired = false;
            param4.DataType = typeof(decimal);
            task.Parameters.Add(param4.Name, param4);
            param4.ValidateValue += RunStepTestParameter_ValidateValue;

            //"StepTime"
            NumericRangeTaskParameter param5 = new NumericRangeTaskParameter(task, 2M, 60M, "s", "^\\d{0,3}$", "decimal");
            param5.Name = "StepTime";
            param5.DisplayName = "Step Time in seconds";
            param5.Description = "Set step time in seconds, required for Single Step, Multiple Steps and Pattern Steps.";
            param5.Value = "5";
            param5.IsRequired = false;
            param5.DataType = typeof(ushort);
            task.Parameters.Add(param5.Name, param5);
            param5.ValidateValue += RunStepTestParameter_ValidateValue;

            //"StepSize"
            NumericRangeTaskParameter param6 = new NumericRangeTaskParameter(task, 0.1M, 110M, "%", "^\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param6.Name = "StepSize";
            param6.DisplayName = "Step Size in %";
            param6.Description = "Set step size in %, required for Multiple Steps.";
            param6.IsRequired = false;
            param6.IsEnabled = false;
            param6.DataType = typeof(decimal);
            task.Parameters.Add(param6.Name, param6);
            param6.ValidateValue += RunStepTestParameter_ValidateValue;

            //"MaxStep"
            NumericRangeTaskParameter param7 = new NumericRangeTaskParameter(task, 0.1M, 100M, "%", "^\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param7.Name = "MaxStep";
            param7.DisplayName = "Max Step in %";
            param7.Description = "Set max step in %, required for Pattern Steps.";
            param7.IsRequired = false;
            param7.IsEnabled = false;
            param7.DataType = typeof(decimal);
            task.Parameters.Add(param7.Name, param7);
            param7.ValidateValue += RunStepTestParameter_ValidateValue;

            //"StepIncrease"
            NumericRangeTaskParameter param8 = new NumericRangeTaskParameter(task, 0.1M, 100M, "%", "^\\d{0,3}(\\.\\d{0,2})?$", "decimal");
            param8.Name = "StepIncrease";
            param8.DisplayName = "Step Increase in %";
            param8.Description = "Set step increase in %, required for Pattern Steps.";
            param8.IsRequired = false;
            param8.IsEnabled = false;
            param8.DataType = typeof(decimal);
            task.Parameters.Add(param8.Name, param8);
            param8.ValidateValue += RunStepTestParameter_ValidateValue;

            task.EndInit();
            return task;
        }

        /// <summary>
        /// The checks run in a fixed order: blank and required, blank-free but disabled, then the
        /// per-name rules; the first failure sets e.Error and ends the check.
        /// </summary>
        private static void RunStepTestParameter_ValidateValue(object sender, SequencerTaskParameter.ValidateValueEventArgs e)
        {
            SequencerTaskParameter param = sender as SequencerTaskParameter;

            // As in the other handlers, this skips checks while defaults are set and before the
            // sibling parameters referenced below exist.
            if (param.Task.Initializing) return;

            bool isBlank = string.IsNullOrEmpty(e.Value);
            if (isBlank && param.IsRequired)
            {
                // The message appends the StepTestType parameter's DisplayText to this parameter's
                // DisplayName, for example "Step Size in % is required for " followed by that
                // text.
                e.Error = string.Concat(param.DisplayName, " is required for ", param.Task.Parameters["StepTestType"].DisplayText, ".");
                return;
            }
            else if (!isBlank && !param.IsEnabled)
            {
                e.Error = string.Concat(param.DisplayName, " is of no meaning for ", param.Task.Parameters["StepTestType"].DisplayText, ".");
                return;
            }
            else if (!isBlank)
            {
                if (param.Name == "StepSize")
                {
                    // The variable holds the span |End − Start|, not a position: with 10 and 90
                    // the span is 80, so a step size of 85 is rejected and 80 is accepted.
                    decimal startPosition = Math.Abs(Convert.ToDecimal(param.Task.Parameters["EndPosition"].Value)
                        - Convert.ToDecimal(param.Task.Parameters["StartPosition"].Value));
                    if (startPosition < Convert.ToDecimal(e.Value))
                    {
                        e.Error = "Step Size is greater than the difference between End Position and Start Position.";
                        return;
                    }
                }
                else if (param.Name == "StepTime")
                {
                    // For example, 50 is rejected with "The range of Step Time is 1 to 40"; the
                    // pattern allows only digits, so Convert.ToUInt16 receives an unsigned number.
                    ushort min = 1;
                    ushort max = 40;
                    ushort sampleRate = (ushort)ConvertDecimalValue(param.Task.Parameters["SampleRate"].Value, 0M);
                    ushort stepTime = Convert.ToUInt16(e.Value);
                    if (stepTime < min || stepTime > max)
                    {
                        e.Error = "The range of Step Time is " + min + " to " + max;
                        return;
                    }
                }
                else if (param.Name == "SampleRate")
                {
                    ushort min = 2;
                    ushort max = 10;
                    // Only the bounds decide the result; for example, 12 is rejected with "The
                    // range of Sample Rate is 2 to 10".
                    ushort stepTime = (ushort)ConvertDecimalValue(param.Task.Parameters["StepTime"].Value, 0M);
                    ushort sampleRate = Convert.ToUInt16(e.Value);
                    if (sampleRate < min || sampleRate > max)
                    {
                        e.Error = "The range of Sample Rate is " + min + " to " + max;
                        return;
                    }
                }
                else if (param.Name == "StartPosition" || param.Name == "EndPosition")
                {
                    decimal startPosition = 0;
                    decimal endPosition = 0;
                    if (param.Name == "StartPosition")
                    {
                        startPosition = Convert.ToDecimal(e.Value);
                        // The sibling's fallback of 90 or 10 applies only when parsing throws, for
                        // example on an empty string; a null sibling converts to 0, because
                        // Convert.ToDecimal returns 0 for a null string.
                        endPosition = ConvertDecimalValue(param.Task.Parameters["EndPosition"].Value, 90M);
                    }
                    else if (param.Name == "EndPosition")
                    {
                        startPosition = ConvertDecimalValue(param.Task.Parameters["StartPosition"].Value, 10M);
                        endPosition = Convert.ToDecimal(e.Value);
                    }
                    // With start 50 and end 50.05 the gap is 0.05 < 0.1, so the value is rejected;
                    // a gap of exactly 0.1 passes.
                    if (Math.Abs(startPosition - endPosition) < 0.1M)
                    {
                        e.Error = "The different between Start Position and Stop Position must be greater than 0.1";
                        return;
                    }
                    // StepSize is blank except for Multiple Steps, so the span-versus-step check
                    // applies only to that type.
                    if (!string.IsNullOrEmpty(param.Task.Parameters["StepSize"].Value))
                    {
                        // An unparsable step size is ignored here, and StepSize's own validation
                        // reports it instead.
                        try
                        {
                            decimal stepSize = Convert.ToDecimal(param.Task.Parameters["StepSize"].Value);
                            if (Math.Abs(startPosition - endPosition) < stepSize)
                            {
                                e.Error = "The different between Start Position and Stop Position must be greater than step size.";
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (param.Name == "MaxStep")
                {
                    decimal currentStepIncrease = 0M;
                    // Only the empty string is caught here; a null StepIncrease, which the handler
                    // leaves when it is not required, converts to 0 through Convert.ToDecimal.
                    if (param.Task.Parameters["StepIncrease"].Value != "")
                    {
                        currentStepIncrease = Convert.ToDecimal(param.Task.Parameters["StepIncrease"].Value);
                    }
                    decimal currentMaxStep = Convert.ToDecimal(e.Value);
                    // Equal values pass: an increase of 2 with a max step of 2 is accepted, while
                    // 2 against 1.5 is rejected.
                    if (currentStepIncrease > currentMaxStep)
                    {
                        e.Error = "The max step must be larger than step increase.";
                        return;
                    }
                }
                else if (param.Name == "StepIncrease")
                {
                    decimal currentStepIncrease = Convert.ToDecimal(e.Value);
                    // An empty max step is not compared here; its own required check reports it.
                    decimal currentMaxStep = ConvertDecimalValue(param.Task.Parameters["MaxStep"].Value, decimal.MaxValue);
                    // For example, 0.5 against a max step of 10 passes, and 12 against 10 is
                    // rejected.
                    if (currentStepIncrease > currentMaxStep)
                    {
                        e.Error = "The step increase must be smaller than max step.";
                    }
                }
            }
        }

        /// <summary>
        /// Parses with the current thread's culture and returns defaultValue when parsing throws; a
        /// null string yields 0 rather than the default, since Convert.ToDecimal returns 0 for
        /// null.
        /// </summary>
        private static decimal ConvertDecimalValue(string valueString, decimal defaultValue)
        {
            try
            {
                return Convert.ToDecimal(valueString);
            }
            catch(Exception)
            {
                return defaultValue;
            }
        }
        #endregion

    }
}
