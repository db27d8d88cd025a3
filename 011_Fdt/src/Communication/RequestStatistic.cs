/*
 * Counts task outcomes from sessions during one scheduled window. SessionManager_SessionAdded
 * hooks a session's TaskStarting and TaskFinished events. Each handler ignores bulk tasks and
 * counts only while ScheduleStatus is Running, that is, while the current time lies between
 * NextRunDateTime and NextRunDateTime plus Duration. All values live in the nested Entity held in
 * the base class's m_entity and are shown through bindable read-only properties, and every change
 * is wrapped in BeginEdit and EndEdit. m_oldStatus keeps the status seen at the previous event, so
 * the first event after the window closes runs one edit cycle that changes no field.
 */
using System;
using CommonServices;
using CommonServices.Enterprise.Data;
using Fdt.Communication;
using ComponentModel = System.ComponentModel;

namespace Fdt.Communication
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RequestStatistic : DataComponent
    {
        /// <summary>
        /// Wrapping object class
        /// </summary>
        new public class Entity : ICloneable
        {
            /// <summary>
            /// Defaults to empty rather than null; the other fields start at their zero defaults,
            /// DateTime.MinValue and TimeSpan.Zero.
            /// </summary>
            public string Name = string.Empty;
            public DateTime NextRunDateTime;
            public DateTime LastRunDateTime;
            public TimeSpan Duration;

            /// <summary>
            /// The counters are public fields rather than properties because Interlocked.Increment
            /// must take them by ref.
            /// </summary>
            public int Started;
            public int TimedOut;
            public int Failed;
            public int Succeed;
            public int ResponseFailed;
            public int ResponseTimedOut;

            public Entity() { }

            public virtual object Clone()
            {
                // Activator on the runtime type makes a subclass of Entity clone as that subclass,
                // which needs a public parameterless constructor; fields a subclass adds are
                // copied only if it overrides Clone.
                RequestStatistic.Entity entity = (RequestStatistic.Entity)Activator.CreateInstance(this.GetType());

                entity.Name = this.Name;
                entity.NextRunDateTime = this.NextRunDateTime;
                entity.LastRunDateTime = this.LastRunDateTime;
                entity.Duration = this.Duration;
                entity.Started = this.Started;
                entity.TimedOut = this.TimedOut;
                entity.Failed = this.Failed;
                entity.Succeed = this.Succeed;
                entity.ResponseFailed = this.ResponseFailed;
                entity.ResponseTimedOut = this.ResponseTimedOut;

                return entity;
            }
        }

        #region Variables
        /// <summary>
        /// Status observed at the previous non-bulk task event; it starts as the enum default
        /// Running (0), so even the first event outside the window takes the empty edit path.
        /// </summary>
        ScheduleStatusEnum m_oldStatus;
        #endregion

        #region Constructors
        /// <summary>
        /// Every property casts m_entity to Entity, so the object passed here is expected to be an
        /// Entity or a subclass of it.
        /// </summary>
        public RequestStatistic(object entity)
            : base(entity)
        {

        }

        /// <summary>
        /// A fresh Entity has MinValue times and a zero Duration, so ScheduleStatus reads Finished
        /// and nothing is counted until NextRunDateTime and Duration are set.
        /// </summary>
        public RequestStatistic()
            : this(new Entity())
        {

        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Name of this statistic.
        /// </summary>
        [ComponentModel.Category("Statistic")]
        [ComponentModel.Bindable(true)]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        public override string Name
        {
            get { return ((Entity)m_entity).Name; }
            set { ((Entity)m_entity).Name = value; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public string NextRun
        {
            // Formatted with the current culture's default pattern and read-only; change the time
            // through NextRunDateTime.
            get { return ((Entity)m_entity).NextRunDateTime.ToString(); }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public DateTime NextRunDateTime
        {
            get { return ((Entity)m_entity).NextRunDateTime; }
            set { ((Entity)m_entity).NextRunDateTime = value; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public string LastRun
        {
            get { return ((Entity)m_entity).LastRunDateTime.ToString(); }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public DateTime LastRunDateTime
        {
            get { return ((Entity)m_entity).LastRunDateTime; }
            set { ((Entity)m_entity).LastRunDateTime = value; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public ScheduleStatusEnum ScheduleStatus
        {
            get
            {
                // Example: NextRunDateTime 10:00 with Duration 30 minutes gives Waiting before
                // 10:00, Running from 10:00 up to but not including 10:30, and Finished from 10:30
                // on. DateTime.Now is local time and is read afresh on each call, so two reads in
                // a row can disagree.
                if (DateTime.Now < this.NextRunDateTime)
                    return ScheduleStatusEnum.Waiting;
                else if (DateTime.Now < this.NextRunDateTime.Add(this.Duration))
                    return ScheduleStatusEnum.Running;
                else
                    return ScheduleStatusEnum.Finished;
            }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(false)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public TimeSpan Duration
        {
            get { return ((Entity)m_entity).Duration; }
            set { ((Entity)m_entity).Duration = value; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 Started
        {
            // The counters have no setter; the task event handlers below raise them.
            get { return ((Entity)m_entity).Started; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 TimedOut
        {
            get { return ((Entity)m_entity).TimedOut; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 Failed
        {
            get { return ((Entity)m_entity).Failed; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 Succeed
        {
            get { return ((Entity)m_entity).Succeed; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 ResponseFailed
        {
            get { return ((Entity)m_entity).ResponseFailed; }
        }

        [ComponentModel.Category("Statistic")]
        [ComponentModel.ListBindable(true)]
        [ComponentModel.Browsable(true)]
        [ComponentModel.Bindable(true)]
        public Int32 ResponseTimedOut
        {
            get { return ((Entity)m_entity).ResponseTimedOut; }
        }

        #endregion

        #region Public Methodes

        /// <summary>
        /// Each call adds another subscription, so a session added twice makes every task count
        /// twice.
        /// </summary>
        public virtual void SessionManager_SessionAdded(ISession session)
        {
            session.TaskStarting += new TaskEventHandler(session_TaskStarting);
            session.TaskFinished += new TaskEventHandler(session_TaskFinished);
        }

        public virtual void SessionManager_SessionRemoved(ISession session)
        {
            // Removal works with new delegate instances because delegate equality compares target
            // and method, so these match the ones added above.
            session.TaskStarting -= new TaskEventHandler(session_TaskStarting);
            session.TaskFinished -= new TaskEventHandler(session_TaskFinished);
        }

        #endregion

        #region Private Methodes
        private void session_TaskStarting(ITask task)
        {
            if (task == null)
            {
                // The exception is thrown back into whatever raised the session's event.
                throw new ArgumentNullException("task");
            }

            // Bulk tasks skip even the status bookkeeping, so they neither count nor update
            // m_oldStatus.
            if (task is IBulkTask)
            {
                return;
            }

            // Outside the window nothing is counted; if the previous event was inside it, one
            // BeginEdit/EndEdit pair with no field change is issued as the window closes.
            if (this.ScheduleStatus != ScheduleStatusEnum.Running)
            {
                if (this.m_oldStatus == ScheduleStatusEnum.Running)
                {
                    this.BeginEdit();
                    this.EndEdit();
                }

                // ScheduleStatus is read again here, so the clock may have moved past the check
                // above.
                this.m_oldStatus = this.ScheduleStatus;
            }
            else
            {
                this.m_oldStatus = this.ScheduleStatus;
                this.BeginEdit();
                // Interlocked keeps the increment atomic when tasks start on different threads.
                System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Started);
                this.EndEdit();
            }
        }

        private void session_TaskFinished(ITask task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            if (task is IBulkTask)
            {
                return;
            }

            // Same status handling as session_TaskStarting; inside the window the finished task's
            // outcome is tallied instead of Started.
            if (ScheduleStatus != ScheduleStatusEnum.Running)
            {
                if (m_oldStatus == ScheduleStatusEnum.Running)
                {
                    BeginEdit();
                    EndEdit();
                }

                m_oldStatus = ScheduleStatus;
            }
            else
            {
                m_oldStatus = ScheduleStatus;
                BeginEdit();

                // TaskInfo is read only inside the window; there a non-FdtTransaction value throws
                // InvalidCastException, and a null one throws NullReferenceException on the switch
                // below.
                FdtTransaction fdtTransaction = (FdtTransaction)task.TaskInfo;

                // A request state other than Failed, Succeed or TimedOut leaves every counter
                // unchanged, so Started can exceed the sum of the outcome counters.
                switch (fdtTransaction.RequestState)
                {
                    case CommonServices.Communication.RequestStateEnum.Failed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Failed);
                        break;
                    case CommonServices.Communication.RequestStateEnum.Succeed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Succeed);
                        break;
                    case CommonServices.Communication.RequestStateEnum.TimedOut:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).TimedOut);
                        break;
                }

                // Response state is tallied apart from request state, so one task can raise both
                // Succeed and ResponseFailed; there is no response-success counter, and other
                // response states count nothing.
                switch (fdtTransaction.ResponseState)
                {
                    case CommonServices.Communication.RequestStateEnum.Failed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).ResponseFailed);
                        break;
                    case CommonServices.Communication.RequestStateEnum.TimedOut:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).ResponseTimedOut);
                        break;
                }

                this.EndEdit();
            }
        }
        #endregion
    }
}
