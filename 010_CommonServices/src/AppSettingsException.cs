/*
 * Defines the exception type for application settings errors; each of its constructors passes its
 * arguments straight to Exception.
 */
using System;

using System.Runtime.Serialization;



namespace CommonServices

{

    /// <summary>

    /// Exception raised for application settings errors.

    /// </summary>

    public class AppSettingsException : Exception
    {
        public AppSettingsException(string message) : base(message)
        {

        }



        public AppSettingsException(string message, Exception innerExc) : base(message, innerExc)
        {

        }



        /// <summary>
        /// Rebuilds the exception from serialized data, as binary serialization of Exception types
        /// requires.
        /// </summary>
        public AppSettingsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }

    }

}
