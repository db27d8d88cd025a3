/*
 * Describes one configurable setting of a signature test: the source and test type it belongs to,
 * its internal and display names, and whether it is free text or a choice. The constructor fills
 * every property and creates ValueList as an empty dictionary, so callers can add choices without
 * a null check. ParameterType is String unless the caller passes another value.
 */
using System;
using System.Collections.Generic;

namespace DataAnalysisModule
{
    public class SignatureSettingParameter
    {
        // constructor
        public SignatureSettingParameter(SignatureSource source, SignatureType type, string name, string displayName, ParameterTypeEnum parameterType = ParameterTypeEnum.String)
        {
            this.Source = source;
            this.Type = type;
            this.Name = name;
            this.DisplayName = displayName;
            this.ParameterType = parameterType;
            // The default comparer makes keys case-sensitive, and adding a key that is already
            // present throws.
            this.ValueList = new Dictionary<String, String>();
        }

        /// <summary>
        /// String is 0, so a zeroed ParameterTypeEnum means free text; Enum follows as 1.
        /// </summary>
        public enum ParameterTypeEnum { String = 0, Enum };

        // property
        private SignatureSource m_Source;
        public SignatureSource Source
        {
            get
            {
                return m_Source;
            }
            set
            {
                m_Source = value;
            }
        }

        private SignatureType m_Type;
        public SignatureType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        private ParameterTypeEnum m_ParameterType;
        public ParameterTypeEnum ParameterType
        {
            get
            {
                return m_ParameterType;
            }
            set
            {
                m_ParameterType = value;
            }
        }

        private string m_Name;
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        private string m_DisplayName;
        public string DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                m_DisplayName = value;
            }
        }

        private IDictionary<string, string> m_ValueList;
        public IDictionary<string, string> ValueList
        {
            get
            {
                return m_ValueList;
            }
            set
            {
                m_ValueList = value;
            }
        }
    }
}
