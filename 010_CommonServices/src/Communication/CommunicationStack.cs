/*
 * Chains communication units into an ordered stack that comes online from first to last and goes
 * offline from last back to first. Add links each new Offline unit behind the last one through a
 * Chain node, stored in a dictionary keyed by the unit, and subscribes to the unit's state
 * changes. The state-change handler moves the CurrentOnline and NextOffline pointers one step as
 * units report Online or Offline, and sets the wait signals. DoUserRelease walks back from
 * CurrentOnline, asks each unit to release, and blocks on the offline signal until the handler
 * reports that unit Offline.
 */
namespace CommonServices.Communication
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Threading;
	using CommonServices;
	using CommonServices.Diagnostics;

	
	public class CommunicationStack: CommunicationUnit, ICommunicationStack
	{
		public const string c_TraceCategory = "CommunicationStack";

		private CommunicationUnitContainer m_Units;
		/// <summary>
		/// Maps each unit to its Chain node; Previous and Next hold units, so each step to a
		/// neighbour is another lookup here.
		/// </summary>
		private HybridDictionary m_CashedChain = new HybridDictionary();
		/// <summary>
		/// Last unit that came online in order, or null while none has; NextOffline is the unit
		/// after it that has still to come online.
		/// </summary>
		private IController m_CurrentOnline;
		private IController m_NextOffline;
		/// <summary>
		/// Auto-reset events set by the state handler when the current unit goes Offline or the
		/// next one comes Online.
		/// </summary>
		private AutoResetEvent m_OfflineSignal = new AutoResetEvent(false);
		private AutoResetEvent m_OnlineSignal = new AutoResetEvent(false);

		public CommunicationStack()
		{
			m_Units = new CommunicationUnitContainer(this);
		}

		public CommunicationStack(ICollection units)
		{
			m_Units = new CommunicationUnitContainer(this);

			// Each item is cast to IController and passes Add's checks; a failing item throws and
			// stops the loop partway.
			foreach (IController unit in units)
			{
				this.Add(unit);
			}
		}

		private void WireUnit(IController unit)
		{
			unit.CommunicationStateChanged += new CommunicationStateChangedEventHandler(unit_CommunicationStateChanged);
		}
		
		private void UnWireUnit(IController unit)
		{
			unit.CommunicationStateChanged -= new CommunicationStateChangedEventHandler(unit_CommunicationStateChanged);
		}

		protected override void DoUserRelease(object commCtx)
		{
			// Release starts from the unit currently online and moves toward the first, so units
			// that never came online in order are not visited.
			if (m_CurrentOnline != null)
			{
				// Release units using returned chain
				Chain chain = (Chain) m_CashedChain[m_CurrentOnline];
				while (chain != null)
				{
					IController unit = chain.Current;
					try
					{
						// Units already Offline with no Error are skipped.
						if (unit.State != CommunicationStatesEnum.Offline || unit.Error != null)
						{
							// The reset clears any earlier signal so the wait cannot end early;
							// WaitOne has no timeout and returns only when the handler sees this
							// unit go Offline while it is CurrentOnline.
							m_OfflineSignal.Reset();
							unit.PrepareToRelease();
							m_OfflineSignal.WaitOne();

							if (unit.State == CommunicationStatesEnum.OfflinePending)
							{
								m_OfflineSignal.WaitOne();
							}

							if (unit.State != CommunicationStatesEnum.Offline)
							{
								throw new Exception("One of the communication unit can not be released!");
							}
						}
					}
					catch(Exception ex)
					{
						// A unit that fails to reach Offline is traced, and the walk goes on with
						// the previous unit.
						Trace.WriteLine(new TraceEntry(ex.ToString(), CommunicationStack.c_TraceCategory, TraceLevel.Error));
					}

					// The first unit has no Previous, which ends the walk.
					chain = chain.Previous != null ? (CommunicationStack.Chain)m_CashedChain[chain.Previous] : null;
				}
			}

			base.DoUserRelease (commCtx);
		}

		#region ICommunicationStack Members

		public void Add(IController unit)
		{
			if (unit == null)
			{
				throw new ArgumentNullException("unit");
			}

			if (unit.State != CommunicationStatesEnum.Offline)
			{
				throw new ArgumentException("Unit must be in Offline state!", "unit");
			}

			Chain chain = new Chain(unit);

			// After the first Add, NextOffline is set, so every later unit is linked after the
			// last one added; for example, adding A then B gives A.Next = B, B.Previous = A, and A
			// as NextOffline.
			if (this.NextOffline != null || this.CurrentOnline != null)
			{
				Chain lastChain = (Chain) m_CashedChain[m_Units[m_Units.Count-1]];
				lastChain.Next = chain.Current;
				chain.Previous = lastChain.Current;
			}
			else
			{
				m_NextOffline = chain.Current;
			}

			this.WireUnit(unit);
			m_CashedChain.Add(chain.Current, chain);
			((IList)m_Units).Add(chain.Current);
		}

		[ListBindable(false), Bindable(false), Browsable(false)]
		public IController CurrentOnline
		{
			get
			{
				return m_CurrentOnline;
			}
		}

		[ListBindable(false), Bindable(false), Browsable(false)]
		public IController NextOffline
		{
			get
			{
				return m_NextOffline;
			}
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return m_Units.GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Doubly linked node that holds a unit and its neighbours in Add order.
		/// </summary>
		private class Chain
		{
			public IController Current;
			public IController Previous;
			public IController Next;

			public Chain(IController current)
			{
				Current = current;
			}
		}

		private void unit_CommunicationStateChanged(IController sender, CommunicationStateEventArgs e)
		{
			Chain chain = (Chain)m_CashedChain[sender];

			// States other than Online and Offline, such as the pending ones, are ignored.
			switch (chain.Current.State)
			{
				// With A then B, A going Online matches because its Previous and CurrentOnline are
				// both null; CurrentOnline then becomes A and NextOffline becomes B.
				case CommunicationStatesEnum.Online:
					if (chain.Current == m_CurrentOnline)
					{
						return;
					}

					if (chain.Previous == m_CurrentOnline)
					{
						m_NextOffline = chain.Next;
						m_CurrentOnline = chain.Current;
						m_OnlineSignal.Set();
						return;
					}
					else
					{
						// This is case when some communication units are controlled(Onlined) outside of the
						// communication stack
						string errText = "Some communication units are controlled(Onlined) outside of the current communication stack!";
						Trace.WriteLine(new TraceEntry(errText, c_TraceCategory, TraceLevel.Error));
						// Instead of an exception, the out-of-order unit is asked to release.
						sender.PrepareToRelease();
						return;
					}
				case CommunicationStatesEnum.Offline:
					if (chain.Current == m_NextOffline)
					{
						return;
					}

					// Only the current unit may go Offline; the pointers step back one, so this
					// unit becomes the next to come online again.
					if (chain.Current == m_CurrentOnline)
					{
						m_NextOffline = chain.Current;
						m_CurrentOnline = chain.Previous;
						m_OfflineSignal.Set();
						return;
					}
					else
					{
						string errText = "Some communication units are controlled(Offlined) outside of the current communication stack!";
						Trace.WriteLine(new TraceEntry(errText, c_TraceCategory, TraceLevel.Error));

						// This throws inside the event handler, so the exception reaches the code
						// that raised the event.
						throw new ApplicationException(errText);
					}
			}
		}
	}
}
