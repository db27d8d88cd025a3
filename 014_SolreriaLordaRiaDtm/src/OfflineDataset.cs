/*
 * Builds a fixed set of read-only offline parameters that describe communication settings and
 * holds runtime connection state for one device model. SetupParameters registers each parameter
 * under a string name, places every one of them in one group, and then applies default values. The
 * group and rule code look parameters up by those names, so a name used in one place must match
 * the others. The remaining methods are get/set pairs over private fields (server URI, socket
 * listener, connection flag, network settings, communication model) that other code fills in after
 * construction.
 */
namespace Solreria.LordaRia.Dtm
{
	using System.Collections.Generic;
	using System.Linq;
	using SydaRio.DtmManager.DTM.Models.Enums;
	using SydaRio.DtmManager.Parameter;
	using SydaRio.DtmManager.Parameter.Groups;
	using SydaRio.DtmManager.Parameter.Interfaces;
	using SydaRio.DtmManager.Parameter.Interfaces.Base;
	using SydaRio.DtmManager.Parameter.Rules;
	using SydaRio.DtmManager.Parameter.Types;
	using SydaRio.DtmManager.Utilities;
	using Solreria.LordaRia.Dtm.Shared;
	using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
    using global::Communication.Models;

    /// <summary>
    /// The Add*Parameter helpers, GroupAccess, DefaultParameterGroup and ApplyDefaultValues used
    /// below come from OfflineParameterModel.
    /// </summary>
    internal class OfflineDataset : OfflineParameterModel
	{
		private readonly DeviceModel _deviceModel;
		private GarvaVelCommModel _HARTCommModel;
		/// <summary>
		/// Stays null until SetServerUri runs or GetServerUri fills in its fallback; it is
		/// independent of the "ServerUri" parameter's value.
		/// </summary>
		private string _serverUri;
        private bool _IsConnected;
        // Network Settings information
        private Solreria.LordaRia.Dtm.Shared.DtmUiMessages.NetworkSettingsInfo _networkSettings;
        private Solreria.LordaRia.Dtm.Shared.HeartBeat.SocketListener socketListener;

        /// <summary>
        /// Public field kept apart from _IsConnected; nothing in this class reads or writes it.
        /// </summary>
        public bool IsOnline = false;

		public OfflineDataset(DeviceModel deviceModel)
		{
			this._deviceModel = deviceModel;
		}

		public DeviceModel GetDeviceModel()
		{
			return this._deviceModel;
		}

		/// <summary>
		/// Must run before anything looks parameters up by name. ApplyDefaultValues is called last
		/// so that all parameters already exist when defaults are applied.
		/// </summary>
		public void SetupParameters()
		{
			var data = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("HART Modem")),
				new EnumerationEntry(1, C("HART Multiplexer")),
				new EnumerationEntry(2, C("Extended HART Modem"))
			};
			// Each enum parameter takes the listed entry as its default and is created read-only.
			this.AddEnumParameter("CommInterface", T("Enum_CommInterface"), data, data[0], C(string.Empty), readOnly: true);

			var data2 = new List<EnumerationEntry> 
			{
				new EnumerationEntry(0, C(" "))
			};
			this.AddEnumParameter("SerialInterface", T("Enum_SerialInterface"), data2, data2[0], C(string.Empty), readOnly: true);

			var data10 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("1200")),
				new EnumerationEntry(1, C("2400")),
				new EnumerationEntry(2, C("9600")),
				new EnumerationEntry(3, C("19200")),
				new EnumerationEntry(4, C("38400")),
				new EnumerationEntry(5, C("57600")),
			};
			// The result is cast to ParameterWithBaseProperties so that Visible can be set, which
			// hides the baud rate while it still belongs to the group.
			var baudRateParam = (ParameterWithBaseProperties)AddEnumParameter("Baudrate", T("Enum_Baudrate"), data10, data10[0], C(string.Empty), readOnly: true);
			baudRateParam.Visible = false;

			var data7 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("1")),
				new EnumerationEntry(1, C("1.5")),
				new EnumerationEntry(2, C("2"))
			};
			this.AddEnumParameter("NumOfStopBits", T("Enum_NumOfStopBits"), data7, data7[0], C(string.Empty), readOnly: true);

			var data3 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("Disable")),
				new EnumerationEntry(1, C("Enable")),
				new EnumerationEntry(2, C("Handshake")),
				new EnumerationEntry(3, C("Toggle"))
			};
			this.AddEnumParameter("RTSCtrl", T("Enum_RTSCtrl"), data3, data3[0], C(string.Empty), readOnly: true);

			var data4 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("Disable")),
				new EnumerationEntry(1, C("Enable")),
				new EnumerationEntry(2, C("Handshake"))
			};
			this.AddEnumParameter("DTRCtrl", T("Enum_DTRCtrl"), data4, data4[0], C(string.Empty), readOnly: true);

			var data5 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("None")),
				new EnumerationEntry(1, C("Odd")),
				new EnumerationEntry(2, C("Even"))
			};
			this.AddEnumParameter("Parity", T("Enum_Parity"), data5, data5[0], C(string.Empty), readOnly: true);

			// Values run 1 then 0, so list position and entry value differ here.
			var data6 = new List<EnumerationEntry>
			{
				new EnumerationEntry(1, C("Primary Master")),
				new EnumerationEntry(0, C("Secondary Master"))
			};
			// data6[1] is the entry with value 0, so "Secondary Master" is the default.
			this.AddEnumParameter("Master", T("Enum_Master"), data6, data6[1], C(string.Empty), readOnly: true);

			// 5, 6, 7, ... 20
			var data8 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("5")),
				new EnumerationEntry(1, C("6")),
				new EnumerationEntry(2, C("7")),
				new EnumerationEntry(3, C("8")),
				new EnumerationEntry(4, C("9")),
				new EnumerationEntry(5, C("10")),
				new EnumerationEntry(6, C("11")),
				new EnumerationEntry(7, C("12")),
				new EnumerationEntry(8, C("13")),
				new EnumerationEntry(9, C("14")),
				new EnumerationEntry(10, C("15")),
				new EnumerationEntry(11, C("16")),
				new EnumerationEntry(12, C("17")),
				new EnumerationEntry(13, C("18")),
				new EnumerationEntry(14, C("19")),
				new EnumerationEntry(15, C("20"))
			};
			// The value is the list index and not the preamble count: value 0 shows "5", and value
			// 15 shows "20".
			this.AddEnumParameter("Preamble", T("Enum_Preamble"), data8, data8[0], C(string.Empty), readOnly: true);

			// 1, 2, 3, ... 10
			var data9 = new List<EnumerationEntry>
			{
				new EnumerationEntry(0, C("1")),
				new EnumerationEntry(1, C("2")),
				new EnumerationEntry(2, C("3")),
				new EnumerationEntry(3, C("4")),
				new EnumerationEntry(4, C("5")),
				new EnumerationEntry(5, C("6")),
				new EnumerationEntry(6, C("7")),
				new EnumerationEntry(7, C("8")),
				new EnumerationEntry(8, C("9")),
				new EnumerationEntry(9, C("10"))
			};
			// The value is one less than the caption, so value 0 means "1".
			this.AddEnumParameter("Retries", T("Enum_Retries"), data9, data9[0], C(string.Empty), readOnly: true);

			// 0, 1, 2, ... 63
			var startAddress = new List<EnumerationEntry>();
			// 64 entries whose value and caption match, 0 through 63.
			for (int i = 0; i < 64; i++)
			{
				startAddress.Add(
					new EnumerationEntry(
						i,
						C(i.ToString())
					)
				);
			}
			this.AddEnumParameter(
				"StartAddress",
				T("Enum_StartAddress"),
				startAddress,
				startAddress[0],
				C(string.Empty),
				readOnly: true
			);

			// 0, 1, 2, ... 63
			var endAddress = new List<EnumerationEntry>();
			for (int i = 0; i < 64; i++)
			{
				endAddress.Add(
					new EnumerationEntry(
						i,
						C(i.ToString())
					)
				);
			}
			this.AddEnumParameter(
				"EndAddress",
				T("Enum_EndAddress"),
				endAddress,
				endAddress[0],
				C(string.Empty),
				readOnly: true
			);

			// 1, 2, 3, ... 60
			var timeOut = new List<EnumerationEntry>();
			// Captions are shifted by one: value 0 shows "1" and value 59 shows "60".
			for (int i = 0; i < 60; i++)
			{
				timeOut.Add(new EnumerationEntry(i, C((i + 1).ToString())));
			}
			// timeOut[1] has value 1 and caption "2". The unit comes from the translated
			// "TimeOut_Unit" token, not from an empty caption.
			this.AddEnumParameter("TimeOut", T("Enum_TimeOut"), timeOut, timeOut[1], T("TimeOut_Unit"), readOnly: true);
			this.AddBoolParameter("MultiAndBurst", T("Bool_MultiAndBurst"), true, C(string.Empty), readOnly: true);

			// This literal default is separate from the fallback URI built in GetServerUri, which
			// carries port 5000.
			this.AddStringParameter("ServerUri", T("String_ServerUri"), "Http://127.0.0.1/api", C(string.Empty), readOnly: true);
			this.AddStringParameter("CommInterface_Header", T("String_CommInterface_Header"), "Connection:", C(string.Empty), readOnly: true);
            // The label token is empty, so this parameter is registered with a blank label.
            this.AddStringParameter("CommunicationConfig", T(""), "", C(string.Empty), readOnly: true);
			// Starts at 0x2a; it is read-only like the other parameters.
			this.AddIntParameter("HeartBeatStatus", T("Int_Parameter"), 0x2a, C(string.Empty), readOnly: true);

			// All 18 parameters registered above are added here by name. A name that does not
			// match a registered parameter would leave that parameter out of the group.
			var group = GroupAccess.CreateGroup(Constants.Group1Id);
			group.Label = C("Group 1");
			group.AddParameter("CommunicationConfig");
			group.AddParameter("CommInterface");
			group.AddParameter("SerialInterface");
			group.AddParameter("Baudrate");
			group.AddParameter("NumOfStopBits");
			group.AddParameter("RTSCtrl");
			group.AddParameter("DTRCtrl");
			group.AddParameter("Parity");
			group.AddParameter("Master");
			group.AddParameter("Preamble");
			group.AddParameter("Retries");
			group.AddParameter("StartAddress");
			group.AddParameter("EndAddress");
			group.AddParameter("TimeOut");
			group.AddParameter("MultiAndBurst");
			group.AddParameter("ServerUri");
			group.AddParameter("CommInterface_Header");
			group.AddParameter("HeartBeatStatus");

			this.DefaultParameterGroup.Label = C("Offline Parameter");

			this.ApplyDefaultValues();
		}

		/// <summary>
		/// Sets the unit of the target parameter to the translated caption of the selected enumeration entry.
		/// </summary>
		/// <param name="propertyChangedInfo"></param>
		/// <param name="referencingParameters"></param>
		/// <param name="targetParameter"></param>
		/// <param name="targetPropertyId"></param>
		/// <param name="state"></param>
		private void ReferenceRule01(
			PropertyChangedInfo propertyChangedInfo,
			IEnumerable<IParameter> referencingParameters,
			IParameter targetParameter,
			ushort targetPropertyId, object state)
		{
			// The cast assumes the parameter that changed is an enumeration. First throws
			// InvalidOperationException if no entry matches the current value.
			var enumProperties = (IEnumerationProperties)propertyChangedInfo.Parameter;
			var enumValue = enumProperties.Value;
			var enumEntry = enumProperties.Entries.First(entry => entry.Value == enumValue);
			// The entry's caption is translated through the device model's resource provider
			// before it is wrapped as the new unit.
			var unitText = this._deviceModel.ResourceProvider.TranslateToken(enumEntry.Caption);
			((IBaseProperties)targetParameter).Unit = C(unitText);
		}

		/// <summary>
		/// Makes the target parameter visible when the selected 'CommInterface' entry is the multiplexer.
		/// </summary>
		/// <param name="propertyChangedInfo"></param>
		/// <param name="referencingParameters"></param>
		/// <param name="targetParameter"></param>
		/// <param name="targetPropertyId"></param>
		/// <param name="state"></param>
		private void CommInterfaceMuxRule(
			PropertyChangedInfo propertyChangedInfo,
			IEnumerable<IParameter> referencingParameters,
			IParameter targetParameter,
			ushort targetPropertyId, object state)
		{
			// This follows the same lookup as ReferenceRule01 and throws in the same way when no
			// entry matches.
			var enumProperties = (IEnumerationProperties)propertyChangedInfo.Parameter;
			var enumValue = enumProperties.Value;
			var enumEntry = enumProperties.Entries.First(entry => entry.Value == enumValue);
			var target = (IBaseProperties)targetParameter;

			// In the CommInterface list, value 1 is "HART Multiplexer". Any other value leaves
			// Visible untouched, so this rule never hides the target again.
			if (enumEntry.Value == 1)
			{
				target.Visible = true;
			}
		}

        public string GetServerUri()
        {
            // Fills in the fallback on null or empty. After that the value stays until
            // SetServerUri replaces it.
            if (string.IsNullOrEmpty(_serverUri))
            {
                _serverUri = "http://127.0.0.1:5000/api";
            }
            return _serverUri;
        }

        public void SetServerUri(string uri, string port)
        {
            _serverUri = "http://" + uri + ":" + port + "/api";
        }

        public Solreria.LordaRia.Dtm.Shared.HeartBeat.SocketListener GetSetSocketListener()
        {
            // Returns null until SetSocketListener has been called.
            return socketListener;
        }

        public void SetSocketListener(Solreria.LordaRia.Dtm.Shared.HeartBeat.SocketListener sc)
        {
            socketListener = sc;
        }

        public bool IsConnected()
        {
            // False until SetIsConnected(true) is called.
            return _IsConnected;
        }

        public void SetIsConnected(bool isConnected)
        {
            _IsConnected = isConnected;
        }

        // Network Settings information
        public NetworkSettingsInfo GetNetworkSettings()
        {
            // Null until SetNetworkSettings supplies a value.
            return _networkSettings;
        }
        public void SetNetworkSettings(NetworkSettingsInfo info)
        {
            _networkSettings = info;
        }

        public GarvaVelCommModel GetGarvaVelCommModel()
        {
            // Null until SetGarvaVelCommModel has been called.
            return this._HARTCommModel;
        }
        public void SetGarvaVelCommModel(GarvaVelCommModel model)
        {
            this._HARTCommModel = model;
        }
    }
}
