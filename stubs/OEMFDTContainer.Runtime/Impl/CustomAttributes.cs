// Stand-in for the OEM FDT container runtime's implementation of ICustomAttributes: named string
// values kept in memory and written with the project as XML.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class CustomAttributes : ICustomAttributes
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        private readonly HashSet<string> _persistent = new HashSet<string>();

        /// <summary>Called after every change.</summary>
        public System.Action Changed { get; set; }

        public string this[string name]
        {
            get
            {
                lock (_values)
                {
                    return _values[name];
                }
            }
            set
            {
                lock (_values)
                {
                    if (!_values.ContainsKey(name))
                    {
                        throw new KeyNotFoundException("No custom attribute named '" + name + "'.");
                    }
                    _values[name] = value;
                }
                OnChanged();
            }
        }

        public bool Exists(string name)
        {
            lock (_values)
            {
                return _values.ContainsKey(name);
            }
        }

        public void Add(string name, string value, bool persistent)
        {
            lock (_values)
            {
                _values.Add(name, value);
                if (persistent)
                {
                    _persistent.Add(name);
                }
            }
            OnChanged();
        }

        public void Remove(string name)
        {
            lock (_values)
            {
                _values.Remove(name);
                _persistent.Remove(name);
            }
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed();
            }
        }

        /// <summary>
        /// The persistent values as &lt;CustomItems&gt;&lt;CustomItem name=".." value=".."/&gt;...
        /// </summary>
        public string ToXml()
        {
            lock (_values)
            {
                return new XElement("CustomItems",
                    _values.Where(v => _persistent.Contains(v.Key))
                        .Select(v => new XElement("CustomItem", new XAttribute("name", v.Key), new XAttribute("value", v.Value ?? string.Empty)))).ToString(SaveOptions.DisableFormatting);
            }
        }

        public void LoadXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            foreach (XElement item in XElement.Parse(xml).Elements("CustomItem"))
            {
                string name = (string)item.Attribute("name");
                if (name != null && !Exists(name))
                {
                    Add(name, (string)item.Attribute("value"), true);
                }
            }
        }
    }
}
