/*
 * Abstract base for report generators that stores a progress-event delegate and a flag for
 * IReportBase. Subclasses call Report_Progress, which invokes every OnProgress subscriber with the
 * given sender and args and does nothing when there are none; ShowReportAfterCompleted only stores
 * its flag.
 */
using System.Drawing.Printing;

using OEMFDTContainer.Runtime;

namespace ReportAdapterLibrary
{
    public abstract class ReportBase: IReportBase
    {
        #region Creation

        protected ReportBase()
        {}

        #endregion

        #region IReportBase members
        public bool ShowReportAfterCompleted
        {
            get { return m_bOpenReportFolder; }
            set { m_bOpenReportFolder = value; }
        }
        public void Report_Progress(object sender, ProgressEventArgs e)
        {
            if (m_onProgress != null)
            {
                m_onProgress(sender, e);
            }
        }
        public event ProgressEventHandler OnProgress
        {
            add
            {
                m_onProgress += value;
            }
            remove
            {
                m_onProgress -= value;
            }
        }
        #endregion

        #region Attributes
        private bool m_bOpenReportFolder;
        private ProgressEventHandler m_onProgress;
        #endregion
    }
}
