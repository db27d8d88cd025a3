/*
 * Sorts signature entries by serial number with the culture-sensitive string.Compare, then by
 * start time ascending, so one device's recordings sort together from earliest to latest, and an
 * equal serial and time give 0.
 */
using System.Collections.Generic;

namespace DataAnalysisModule
{
    public class SignatureResultEntryValveTimeComparer : IComparer<SignatureResultEntry>
    {
        #region IComparer<SignatureResultEntry> Members

        public int Compare(SignatureResultEntry x, SignatureResultEntry y)
        {
            int nCompare = string.Compare(x.SignatureData.SerialNumber, y.SignatureData.SerialNumber);
            if (nCompare != 0)
            {
                return nCompare;
            }
            if (x.StartDateTime < y.StartDateTime)
            {
                return -1;
            }
            else if (x.StartDateTime == y.StartDateTime)
            {
                return 0;
            }
            return 1;
        }

        #endregion
    }
}
