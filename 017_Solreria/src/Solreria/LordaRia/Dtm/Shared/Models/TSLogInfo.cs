/*
 * Holds one log detail string, readable through either the Detail property or its public backing
 * field.
 */
using System;

namespace Solreria.LordaRia.Dtm.Shared.Models
{
    public class TSLogInfo
    {

        public String _detail;
        public String Detail
        {
            get
            {
                return _detail;
            }
            set
            {
                _detail = value;
            }
        }

    }
}
