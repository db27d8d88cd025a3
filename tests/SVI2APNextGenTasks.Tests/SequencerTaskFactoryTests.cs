/*
 * Tests of the sequencer task definitions and of the rules their parameters enforce when a value
 * is assigned. Each test fetches a task through the Task helper, assigns parameter values and
 * expects either the stored value or an ArgumentException. A refused assignment leaves the earlier
 * value in place.
 */
using System;
using System.Linq;
using GaltaVia.SequencerInterface;
using SVI2APNextGenTasks;
using Xunit;

namespace SVI2APNextGenTasks.Tests
{
    public class SequencerTaskFactoryTests
    {
        /// <summary>
        /// Creates a new factory on every call and picks the one task with the given name. Single
        /// throws if that name is missing or appears twice.
        /// </summary>
        private static SequencerTask Task(string name)
        {
            return new SequencerTaskFactory().ListTasks().Tasks.Single(t => t.Name == name);
        }

        [Fact]
        public void ListsTheTwelveDeviceTasks()
        {
            var definitions = new SequencerTaskFactory().ListTasks();

            Assert.Equal(new[] { "CheckDeviceMode", "SetTag", "SetAddress", "AirAction", "ChangeMode", "FindStops", "AutoTune",
                                 "ClearFault", "RunStepTest", "RunRampTest", "StdSignature", "ExtSignature" },
                         definitions.Tasks.Select(t => t.Name));
            Assert.Equal("SVI3DTM.DTMCore", definitions.ProgId);
            // The first task, CheckDeviceMode, is marked hidden.
            Assert.True(definitions.Tasks[0].HideTask);
        }

        [Fact]
        public void SetTagTakesAnUpperCasedTagAndRefusesALongOne()
        {
            var tag = Task("SetTag").Parameters["PDTag"];

            // The tag setter stores its input upper-cased, so "cv-01" is read back as "CV-01".
            tag.Value = "cv-01";
            Assert.Equal("CV-01", tag.Value);

            // Ten characters exceed the eight-character limit named in the message. A blank tag of
            // one space is refused as well.
            var refused = Assert.Throws<ArgumentException>(() => tag.Value = "TOOLONGTAG");
            Assert.StartsWith("Device Tag cannot be longer than 8 characters.", refused.Message);
            Assert.Throws<ArgumentException>(() => tag.Value = " ");
            // Both refused assignments left the earlier "CV-01" untouched.
            Assert.Equal("CV-01", tag.Value);
        }

        [Fact]
        public void StepTestRulesFollowTheStepTestType()
        {
            var task = Task("RunStepTest");
            // With StepTestType "2", the messages below refer to Multiple Steps. The step type
            // must be set before the dependent parameters because their checks read it.
            task.Parameters["StepTestType"].Value = "2";

            // 85 is refused as too large a step, while 80 is accepted on the next line, so the
            // limit lies between the two for this step type.
            var tooLarge = Assert.Throws<ArgumentException>(() => task.Parameters["StepSize"].Value = "85");
            Assert.StartsWith("Step Size is greater than the difference", tooLarge.Message);
            task.Parameters["StepSize"].Value = "80";

            // MaxStep is rejected outright under this step type, whatever its value.
            var notApplicable = Assert.Throws<ArgumentException>(() => task.Parameters["MaxStep"].Value = "10");
            Assert.Contains("is of no meaning for Multiple Steps.", notApplicable.Message);
        }

        [Fact]
        public void StepTimeAndSampleRateAreCheckedWhileTheOtherIsEmpty()
        {
            var task = Task("RunStepTest");

            // Each of the two values is validated against the other. With the partner cleared
            // first, a lone SampleRate of 5 or a lone StepTime of 20 is accepted.
            task.Parameters["StepTime"].Value = "";
            task.Parameters["SampleRate"].Value = "5";
            Assert.Equal("5", task.Parameters["SampleRate"].Value);

            task.Parameters["SampleRate"].Value = "";
            task.Parameters["StepTime"].Value = "20";
            Assert.Equal("20", task.Parameters["StepTime"].Value);
        }

        [Fact]
        public void ExtendedSignatureNeedsTenPercentBetweenStartAndStop()
        {
            var task = Task("ExtSignature");

            // A start of 95 is refused. Once the start is 10, a stop of 15 is only 5 percent away
            // and is refused as well.
            Assert.Throws<ArgumentException>(() => task.Parameters["StartPosition"].Value = "95");
            task.Parameters["StartPosition"].Value = "10";
            Assert.Throws<ArgumentException>(() => task.Parameters["StopPosition"].Value = "15");
        }
    }
}
