/*
 * Base class that gives each record its own event object and tracks the user passed to the last
 * Lock, raising lock, unlock and data-changed notifications through DBRecordEvents. Lock stores
 * the user and Unlock clears it, so TriggerDataChangedEvent carries that user only between those
 * two calls. Dispose calls Unlock, so a using block ends with an unlock event.
 */
using System;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
using OEMFDTContainer.Runtime;

namespace GaltaVia.FrameFccExtension.DBAdapter.Impl
{
	internal class DBRecord : IDBRecord, IDisposable
	{
		protected DBRecordEvents m_DBRecordEvents;
		protected UserInformation CurrentUserInformation
		{
			get;
			set;
		}
		public DBRecord()
		{
			m_DBRecordEvents = new DBRecordEvents();
		}

        #region IDBRecord Members

        public DBRecordEvents Events
        {
            get { return m_DBRecordEvents; }
        }

        public bool IsLocked
        {
            get { return false; }
        }

        /// <summary>
        /// Lock reports success with no competing holder every time, and IsLocked stays false; the
        /// user stored here is what later data-changed events carry.
        /// </summary>
        public bool Lock(UserInformation userInformation, out UserInformation lockedByUser)
        {
            CurrentUserInformation = userInformation;
            lockedByUser = null;
            if (m_DBRecordEvents != null)
            {
                m_DBRecordEvents.OnLocked(this, CurrentUserInformation);
            }
            return true;
        }

        public void TriggerDataChangedEvent(string changedData, string changeInfo)
        {
            if (m_DBRecordEvents != null)
            {
                m_DBRecordEvents.OnDataChanged(this, CurrentUserInformation, changedData, changeInfo);
            }
        }

        public void Unlock()
        {
            // The user is cleared before the event is raised, so OnUnlocked handlers receive null
            // as the user.
            CurrentUserInformation = null;
            if (m_DBRecordEvents != null)
            {
                m_DBRecordEvents.OnUnlocked(this, CurrentUserInformation);
            }
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            Unlock();
        }

        #endregion
    }
}
