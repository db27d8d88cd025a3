/*
 * StateTransitionArgs pairs caller user data with a collection of state names along a transition
 * path. TransitionTimeOutException stores a transition name and builds its message from it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Specialized;

using CommonServices;
using CommonServices.Diagnostics;
using CommonServices.Xml;

namespace CommonServices.StateMachineService
{
	public class StateTransitionArgs
	{
		public readonly object UserData;
		public readonly StringCollection TransitionPath;

		public StateTransitionArgs(object userdata , StringCollection transitionpath)
		{
			UserData = userdata;
			TransitionPath = transitionpath;
		}
	}

	public class TransitionTimeOutException : Exception
	{
		string m_Transition;

		public TransitionTimeOutException(string transition)
		{
			m_Transition = transition;
		}

		/// <summary>
		/// The message is built on each read, so the constructor passes nothing to the base
		/// exception: "Open" gives "Transition:Open timed out!".
		/// </summary>
		public override string Message
		{
			get
			{
				return string.Format( "Transition:{0} timed out!" , m_Transition );
			}
		}
	}
}
