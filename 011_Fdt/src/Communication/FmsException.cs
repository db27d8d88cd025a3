namespace Fdt.Communication
{
    using System;

    /// <summary>
    /// Class that implements an fdt Exception
    /// </summary>
    public class FmsException : Exception
    {
        /// <summary>
        /// Class that implements an fdt Exception
        /// </summary>
        public FmsException(short errorclass, short serviceerror, string extendedinfo)
        {
            // The codes are stored as given with no range check; DoUserResponse copies them into
            // the FMS ErrorInfo.
            m_ErrorClass = errorclass;
            m_ErrorCode = serviceerror;
            m_ExInfo = extendedinfo;
        }
        
		/// <summary>
		/// Returns the Error Class
		/// </summary>
        public short ErrorClass
        {get{return m_ErrorClass;}}
        
		/// <summary>
		/// Returns the Error Code
		/// </summary>
		public short ErrorCode
        {get{return m_ErrorCode;}}
        
		/// <summary>
		/// Returns extended InnerError
		/// </summary>
		public string ExtendedInfo
        {get{return m_ExInfo;}}
        
		/// <summary>
		/// Message of the Exception
		/// </summary>
		public override string Message
        {get{return string.Format("FmsError: class={0} code={1}", 
                 m_ErrorClass.ToString(),	m_ErrorCode.ToString());}}

        short m_ErrorClass;
        short m_ErrorCode;
        string m_ExInfo;
    }
}
