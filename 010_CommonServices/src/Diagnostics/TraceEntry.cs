/*
 * Records one trace message together with its category, level, local creation time and the method
 * that constructed the entry, and formats them as text. The caller is taken from a stack trace
 * captured in the constructor, so the entry must be created directly in the method that should be
 * credited.
 */
using System;
using System.Text;
using System.Reflection;
using System.Diagnostics;

namespace CommonServices.Diagnostics
{
    public class TraceEntry
    {
        private DateTime m_CreationTime;
        private String m_Message;
        private String m_Category;
        private TraceLevel m_Level;
        private MethodBase  m_CallerMethod;

        public TraceEntry(String message, String category,TraceLevel tracelevel)
        {
            // Skipping one frame drops this constructor, so frame 0 is the method that called new
            // TraceEntry. Requesting file information makes the capture slower.
            StackTrace st = new StackTrace(1,true);
            StackFrame hst = st.GetFrame(0);

            m_CallerMethod = hst.GetMethod();
            // Local time, not UTC.
            m_CreationTime = DateTime.Now;
            m_Message = message;
            m_Category = category;
            m_Level = tracelevel;
        }


        #region Properties
        public string DateTimeString
        {
            get { return GetDateTime().ToString(); }
        }

        public DateTime DateTime
        {
            get { return m_CreationTime; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        public string MessageWithTime
        {
            // Uses DateTime.ToString, so its format differs from the GetDateTime text used by
            // ToString and ToShortString.
            get { return m_CreationTime.ToString() + " " + m_Message; }
        }

        public string Category
        {
            get { return m_Category; }
        }

        public TraceLevel Level
        {
            get { return m_Level; }
        }

        public string CallerMethod
        {
            get { return m_CallerMethod.Name; }
        }

        public string CallerType
        {
            get { return m_CallerMethod.DeclaringType.Name; }
        }
        #endregion

        public string ToShortString()
        {
            return string.Format("{0} {1}", GetDateTime(), m_Message);
        }

        /// <summary>
        /// Detailed line: time, then the caller's declaring type and method name, then category and
        /// message.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} [Type.Method]{1}.{2},[Category]{3},[Message]{4}", GetDateTime(),
                                    CallerType, CallerMethod, m_Category, m_Message);        
        }

        /// <summary>
        /// Short date plus TimeSpan text of the time of day, which includes fractional seconds when
        /// present, e.g. 09:05:03.1234567.
        /// </summary>
        StringBuilder GetDateTime()
        {
            return new StringBuilder(m_CreationTime.ToShortDateString() + " " + m_CreationTime.TimeOfDay.ToString());
        }
    }
}
