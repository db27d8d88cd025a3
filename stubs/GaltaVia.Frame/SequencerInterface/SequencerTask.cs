// Stand-in for GaltaVia.SequencerInterface.SequencerTask of the frame shell: one sequencer job with
// its named parameters; BeginInit/EndInit bracket its construction.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GaltaVia.SequencerInterface
{
    public class SequencerTask : ISupportInitialize
    {
        public SequencerTask()
        {
            Parameters = new Dictionary<string, SequencerTaskParameter>();
        }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Category { get; set; }

        public bool OnErrorStop { get; set; }

        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }

        public bool HideTask { get; set; }

        /// <summary>True between BeginInit and EndInit.</summary>
        public bool Initializing { get; private set; }

        public Dictionary<string, SequencerTaskParameter> Parameters { get; set; }

        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            Initializing = false;
        }

        public SequencerTaskParameter AddParameter(string name, string displayName, string description, string value, Type dataType, bool isRequired)
        {
            var parameter = new SequencerTaskParameter(this)
            {
                Name = name,
                DisplayName = displayName,
                Description = description,
                DataType = dataType,
                IsRequired = isRequired
            };
            parameter.Value = value;
            Parameters.Add(name, parameter);
            return parameter;
        }
    }
}
