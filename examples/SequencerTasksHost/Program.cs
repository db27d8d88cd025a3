/*
 * Loads plug-in assemblies into this process and exercises their task factories without a
 * sequencer. Each factory's task list is printed, then a few parameter values are set through the
 * same setter the editor uses, and refusals are reported without stopping the run. A parameter
 * refuses a value by throwing ArgumentException, which Set catches and prints together with the
 * value it kept. Any other exception, a missing task name or a load failure ends the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GaltaVia.SequencerInterface;

namespace SequencerTasksHost
{
    /// <summary>
    /// The frame sequencer's part only: loads each plug-in assembly named on the command line,
    /// creates every public ISequencerTaskFactory it holds, lists the task definitions and sets
    /// values on two of the tasks the way the sequencer's editor does, printing what is refused.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exit code 2 means a usage error.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: SequencerTasksHost <plug-in assembly>...");
                return 2;
            }

            foreach (string path in args)
            {
                // LoadFrom is given a full path, so relative arguments resolve against the current
                // directory.
                Assembly plugin = Assembly.LoadFrom(Path.GetFullPath(path));
                // Only concrete exported classes that implement the interface are taken. Each of
                // them needs a public parameterless constructor for CreateInstance.
                foreach (Type type in plugin.GetExportedTypes()
                    .Where(t => t.IsClass && !t.IsAbstract && typeof(ISequencerTaskFactory).IsAssignableFrom(t)))
                {
                    var factory = (ISequencerTaskFactory)Activator.CreateInstance(type);
                    // ListTasks is called once per factory. The edits below change these same task
                    // objects, so the second print of RunStepTest shows their effect.
                    SequencerTaskDefinitions definitions = factory.ListTasks();
                    Console.WriteLine("Plug-in {0} ({1}): ProgId {2}, device type {3}, {4} tasks",
                        type.FullName, plugin.GetName().Name, definitions.ProgId, definitions.DeviceType, definitions.Tasks.Count);
                    foreach (SequencerTask task in definitions.Tasks)
                    {
                        PrintTask(task);
                    }

                    Console.WriteLine();
                    Console.WriteLine("Editing:");
                    // Single throws when no task, or more than one task, is named SetAddress, so a
                    // factory without that task ends the run.
                    SequencerTask setAddress = definitions.Tasks.Single(t => t.Name == "SetAddress");
                    Set(setAddress, "Address", "15");
                    // A second value right after the first shows whether the first value stays
                    // when a later one is refused.
                    Set(setAddress, "Address", "64");

                    SequencerTask stepTest = definitions.Tasks.Single(t => t.Name == "RunStepTest");
                    Set(stepTest, "StepTestType", "3");
                    // The task is printed again after StepTestType changes, so any effect on the
                    // flags and values of its other parameters shows before StepSize is set.
                    PrintTask(stepTest);
                    Set(stepTest, "StepSize", "10");
                }
            }
            return 0;
        }

        private static void Set(SequencerTask task, string name, string value)
        {
            SequencerTaskParameter parameter = task.Parameters[name];
            try
            {
                // Validation happens in the setter. On success, DisplayText shows the value as the
                // editor displays it.
                parameter.Value = value;
                Console.WriteLine("  {0}.{1} = \"{2}\": accepted, now \"{3}\"", task.Name, name, value, parameter.DisplayText);
            }
            catch (ArgumentException e)
            {
                // Only the first line of the message is printed, and Value is read again to show
                // what the parameter kept.
                Console.WriteLine("  {0}.{1} = \"{2}\": refused: {3} (kept {4})",
                    task.Name, name, value, e.Message.Split('\n')[0].TrimEnd('\r'),
                    parameter.Value == null ? "(none)" : "\"" + parameter.DisplayText + "\"");
            }
        }

        private static void PrintTask(SequencerTask task)
        {
            // The hidden mark appears only for hidden tasks; the timeout is printed as given in
            // milliseconds.
            Console.WriteLine("  [{0}] {1} \"{2}\"{3}, stop on error {4}, timeout {5} ms",
                task.Category, task.Name, task.DisplayName, task.HideTask ? " (hidden)" : string.Empty,
                task.OnErrorStop, task.Timeout);
            foreach (SequencerTaskParameter p in task.Parameters.Values)
            {
                // Flags are printed only when set. A parameter with no DataType prints "?", and a
                // ValueList prints as key: value pairs.
                var flags = new List<string>();
                if (p.IsRequired) flags.Add("required");
                if (!p.IsEnabled) flags.Add("disabled");
                if (p.HideParameter) flags.Add("hidden");
                Console.WriteLine("      {0} \"{1}\" ({2}{3}) = {4}{5}",
                    p.Name, p.DisplayName, p.DataType != null ? p.DataType.Name : "?",
                    flags.Count > 0 ? ", " + string.Join(", ", flags) : string.Empty,
                    p.Value == null ? "(none)" : "\"" + p.DisplayText + "\"",
                    p.ValueList != null ? "  of {" + string.Join(", ", p.ValueList.Select(v => v.Key + ": " + v.Value)) + "}" : string.Empty);
            }
        }
    }
}
