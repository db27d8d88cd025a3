// Stand-in for GaltaVia.FrameUtil.ConfigurationNotFountException of the frame shell.
using System;
namespace GaltaVia.FrameUtil
{
    /// <summary>A configuration section the program needs is missing.</summary>
    [Serializable]
    public class ConfigurationNotFountException : Exception
    {
        public ConfigurationNotFountException() : base("The configuration section was not found.")
        {
        }

        public ConfigurationNotFountException(string message) : base(message)
        {
        }
    }
}
