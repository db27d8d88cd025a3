/*
 * Wraps a list of Comment records. The list starts empty, and the setter replaces it with whatever
 * is assigned, including null.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DataAnalysisModule
{
    public class Comments
    {
        public List<Comment> ListComments { get { return lComments; } set { lComments = value; } }
        private List<Comment> lComments = new List<Comment>();
    }
}
