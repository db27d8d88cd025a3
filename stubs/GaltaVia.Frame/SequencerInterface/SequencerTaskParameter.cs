// Stand-in for GaltaVia.SequencerInterface.SequencerTaskParameter of the frame shell: a task
// parameter whose Value setter converts, validates (ValidateValue) and then reports (AfterSetValue).
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GaltaVia.SequencerInterface
{
    public class SequencerTaskParameter
    {
        private string _value;

        public SequencerTaskParameter(SequencerTask task)
        {
            Task = task;
            IsEnabled = true;
        }

        public event EventHandler<ValidateValueEventArgs> ValidateValue;

        public event EventHandler AfterSetValue;

        public SequencerTask Task { get; private set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public Type DataType { get; set; }

        public Dictionary<string, string> ValueList { get; set; }

        public bool IsRequired { get; set; }

        public bool IsEnabled { get; set; }

        public bool HideParameter { get; set; }

        public TypeConverter Converter { get; set; }

        /// <summary>The ValueList text of the current value, else the value itself.</summary>
        public string DisplayText
        {
            get
            {
                string text;
                return _value != null && ValueList != null && ValueList.TryGetValue(_value, out text) ? text : _value;
            }
        }

        /// <summary>
        /// A value refused by validation throws ArgumentException with the error text and leaves
        /// the old value in place.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                string converted = Converter != null && value != null ? (string)Converter.ConvertFrom(value) : value;
                var args = new ValidateValueEventArgs(converted);
                OnValidateValue(args);
                if (!string.IsNullOrEmpty(args.Error))
                {
                    throw new ArgumentException(args.Error, Name);
                }
                _value = converted;
                AfterSetValue?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual void OnValidateValue(ValidateValueEventArgs e)
        {
            ValidateValue?.Invoke(this, e);
        }

        public class ValidateValueEventArgs : EventArgs
        {
            public ValidateValueEventArgs(string value)
            {
                Value = value;
            }

            public string Value { get; private set; }

            public string Error { get; set; }
        }
    }
}
