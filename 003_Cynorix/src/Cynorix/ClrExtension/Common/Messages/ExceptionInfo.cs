using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Cynorix.ClrExtension.Common.Exceptions;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// An exception thrown by a remote call. A serializable exception travels whole; any other
    /// one travels as type name and message and comes back as a
    /// <see cref="RemoteCallException"/>.
    /// </summary>
    [DataContract]
    internal class ExceptionInfo
    {
        [DataMember]
        public String ExceptionType { get; private set; }

        [DataMember]
        public String Message { get; private set; }

        [DataMember]
        public Byte[] SerializedException { get; private set; }

        public static ExceptionInfo Create(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            var info = new ExceptionInfo
            {
                ExceptionType = exception.GetType().AssemblyQualifiedName,
                Message = exception.Message,
            };

            if (exception.GetType().IsSerializable)
            {
                try
                {
                    using (var stream = new MemoryStream())
                    {
                        new BinaryFormatter().Serialize(stream, exception);
                        info.SerializedException = stream.ToArray();
                    }
                }
                catch (SerializationException)
                {
                    // Something the exception holds is not serializable; the text form is sent.
                    info.SerializedException = null;
                }
            }

            return info;
        }

        public Exception ToException()
        {
            if (SerializedException != null)
            {
                try
                {
                    using (var stream = new MemoryStream(SerializedException))
                    {
                        return (Exception)new BinaryFormatter().Deserialize(stream);
                    }
                }
                catch (SerializationException)
                {
                    // The exception type is not available on this side; fall back to the text form.
                }
            }

            return new RemoteCallException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}: {1}", ExceptionType, Message));
        }
    }
}
