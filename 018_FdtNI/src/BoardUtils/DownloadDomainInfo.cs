using System;
using System.Text;
using Fdt.NI.Communication;

namespace Fdt.NI.BoardUtils
{
	public class DownloadDomainInfo
	{
		#region ========== FIELD ==========
		private DomainDescriptor _domainDescriptor;
		private uint _domainIndex;
		private MultidomainDescriptor _multiDomDescr;
		private uint _multiDomainIndex;
		private string _domainName;
		private string _fileName = string.Empty;
		/// <summary>
		/// Default used until a caller sets TimeOut.
		/// </summary>
		private decimal _timeOut = 120;
		#endregion

		#region ========== CONSTRUCT ==========

		public DownloadDomainInfo()
		{}
	
		public DownloadDomainInfo(DomainDescriptor domainDescr, uint domainIndex)
		{
			_domainDescriptor = domainDescr;
			_domainIndex = domainIndex;
			if (_domainDescriptor != null)
			{
				// The name is decoded only here, so setting DomainDescriptor later does not
				// refresh DomainName. A null descriptor leaves the name null.
				_domainName = ConvertFromHexToVisibleString(domainDescr.DomainName);				
			}
		}

		/// <summary>
		/// The two-argument constructor runs first, so the name is already decoded before the
		/// multidomain fields are set.
		/// </summary>
		public DownloadDomainInfo(DomainDescriptor domainDescr, uint indexDomain, MultidomainDescriptor multiDomDescr, uint indexMultiDomain)
			: this(domainDescr, indexDomain)
		{
			_multiDomDescr = multiDomDescr;
			_multiDomainIndex = indexMultiDomain;
		}

		#endregion

		#region ========== PROPERTIES ==========
		/// <summary>
		/// Gets or sets Download status
		/// </summary>
		public string Status { get; set; }		

		/// <summary>
		/// Gets or sets physical device id
		/// </summary>
		public string PhysDevID { get; set; }

		/// <summary>
		/// Gets or sets virtual device(логический) id
		/// </summary>
		public string DeviceId { get; set; }

		/// <summary>
		/// Gets or sets domain name
		/// </summary>
		public string DomainName
		{
			get { return _domainName; }
			set { _domainName = value; }
		}

		/// <summary>
		/// Gets or sets full path file name of domain image in file system
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		/// <summary>
		/// Gets or sets time of download domain
		/// </summary>
		public decimal TimeOut
		{
			get { return _timeOut; }
			set { _timeOut = value; }
		}

		/// <summary>
		/// Gets if Domain ready for activation
		/// </summary>
		public bool ReadyToActivate
		{
			get 
			{
				// Only descriptor state 4 counts as ready, and no descriptor means false.
				if (_domainDescriptor != null && _domainDescriptor.State == 4)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets or sets domain descriptor
		/// </summary>
		public DomainDescriptor DomainDescriptor
		{
			get { return _domainDescriptor; }
			set { _domainDescriptor = value; }
		}

		/// <summary>
		/// Gets or sets domain index
		/// </summary>
		public uint DomainIndex
		{
			get { return _domainIndex; }
			set { _domainIndex = value; }
		}

		/// <summary>
		/// Gets or sets multidomain description
		/// </summary>
		public MultidomainDescriptor MultiDomDescr
		{
			get { return _multiDomDescr; }
			set { _multiDomDescr = value; }
		}

		/// <summary>
		/// Gets or sets multidomain index
		/// </summary>
		public uint MultiDomainIndex
		{
			get { return _multiDomainIndex; }
			set { _multiDomainIndex = value; }
		}
		#endregion

		/// <summary>
		/// Turns dash-separated hex codes into characters, one per token, e.g. "41-42" gives "AB".
		/// An empty or non-hex token makes int.Parse throw, so an empty input throws too.
		/// </summary>
		public string ConvertFromHexToVisibleString(string originalString)
		{
			StringBuilder builder = new StringBuilder();
			string[] s = originalString.Split('-');

			foreach (string r in s)
			{
				builder.Append((char)int.Parse(r, System.Globalization.NumberStyles.HexNumber));
			}
			return builder.ToString();
		}
	}
}
