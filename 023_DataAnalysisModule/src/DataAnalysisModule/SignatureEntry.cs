/*
 * Plain record of public mutable fields for one signature's strings, file, time and type.
 */
using System;

namespace DataAnalysisModule
{
    public class SignatureEntry
    {
        public string[] data;
        public string manufacturerId;
        public string filename;
        public DateTime timestamp;
        public string type;
    }
}
