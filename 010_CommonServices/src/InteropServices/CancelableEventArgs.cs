/*
 * Event data with one public Cancel flag, false by default, that handlers may set;
 * ConnectedChanged in COMServerClient is raised with a new instance.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using CommonServices;
using CommonServices.Enterprise.Data;
using Microsoft.Win32;

namespace CommonServices.InteropServices
{
	/// <summary>
	/// Summary description for CancelableEventArgs
	/// </summary>
	public class CancelableEventArgs : EventArgs
	{
		public bool Cancel = false;

		public CancelableEventArgs () : base () {}
	}
}
