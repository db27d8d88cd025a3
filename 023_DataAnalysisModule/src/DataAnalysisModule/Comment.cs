/*
 * A plain record of six string properties for one comment, with no validation or behaviour of its
 * own.
 */
using System;
using System.Xml.Serialization;

namespace DataAnalysisModule
{
    public class Comment
    {
        public string TimeStamp { get; set; }
        public string Guid { get; set; }
        public string User { get; set; }
        public string Type { get; set; }
        public string Notes { get; set; }
        public string TestGuid { get; set; }
    }
}
