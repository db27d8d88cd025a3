// Part of the stand-in for the GarvaVelCommServer service: the HTTP side under <url>/api/Comm/..., in
// the CommonMessage shapes (Header, Body, Result) that 017's MnCommServicesClient sends and reads.
// Connect with IsOpenClosePort opens the modem's port for a session (guid in the body; "In Use"
// while another session holds it); a connect without it is a device connect at the body's short
// address. Scan, Transaction and the device connect are answered from the modem's device table.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Communication.Models;
using Newtonsoft.Json;
using Solreria.LordaRia.Dtm.Shared.Models;

namespace GarvaVelCommServer
{
    internal class CommServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly HartModem _modem;
        private readonly Stopwatch _clock = Stopwatch.StartNew();

        public CommServer(string url, HartModem modem)
        {
            _modem = modem;
            _listener.Prefixes.Add(url.TrimEnd('/') + "/");
            _listener.Start();
        }

        /// <summary>Answers one request after the other until the process ends.</summary>
        public void Serve()
        {
            while (true)
            {
                HttpListenerContext context = _listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                string reply;
                try
                {
                    reply = Answer(context.Request.Url.AbsolutePath.ToLowerInvariant(), context.Request.QueryString["port"], body);
                }
                catch (Exception)
                {
                    // A body that is no CommonMessage (or no hex request package) gets no answer.
                    reply = null;
                }

                context.Response.StatusCode = reply == null ? 400 : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? string.Empty);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, string port, string body)
        {
            switch (path)
            {
                case "/api/comm/getportlist":
                    return JsonConvert.SerializeObject(new[] { new ComPortInfo { Name = "COM" + _modem.ComPort, Value = _modem.ComPort.ToString() } });
                case "/api/comm/version":
                    return JsonConvert.SerializeObject(new[] { "GarvaVelCommServer stand-in 1.0", "HART modem COM" + _modem.ComPort + ": " + _modem.Devices.Count + " devices" });
                case "/api/comm/releasecomport":
                    var release = new CommonMessage();
                    release.Header.MessageName = "ReleaseComPort";
                    if (port == _modem.ComPort.ToString())
                    {
                        _modem.SessionGuid = null;
                        return Reply(release, "Success", "");
                    }

                    return Reply(release, "Error", "COM" + port + " has no HART modem");
            }

            var message = JsonConvert.DeserializeObject<CommonMessage>(body ?? string.Empty);
            if (message == null || message.Body == null)
            {
                return null;
            }

            GarvaVelCommModel request = message.Body;
            if (request.ComPort != _modem.ComPort)
            {
                return Reply(message, "Error", "COM" + request.ComPort + " has no HART modem");
            }

            switch (path)
            {
                case "/api/comm/connect":
                    if (request.IsOpenClosePort)
                    {
                        if (_modem.SessionGuid != null)
                        {
                            return Reply(message, "In Use", _modem.SessionUser);
                        }

                        _modem.SessionGuid = request.Guid = Guid.NewGuid().ToString();
                        _modem.SessionUser = message.Header.UserID;
                        return Reply(message, "Success", "");
                    }

                    HartDevice connected = _modem.IsOpenFor(request.Guid) ? _modem.Find(request.ShortAddress) : null;
                    if (connected == null)
                    {
                        return Reply(message, "Error", "COM" + _modem.ComPort + " is not open for the session, or no device answers at polling address " + request.ShortAddress);
                    }

                    request.LongAddress = connected.LongAddressText;
                    return Reply(message, "Success", "");
                case "/api/comm/disconnect":
                    if (request.IsOpenClosePort)
                    {
                        if (!_modem.IsOpenFor(request.Guid))
                        {
                            return Reply(message, "Error", "The session does not hold COM" + _modem.ComPort);
                        }

                        _modem.SessionGuid = null;
                    }

                    return Reply(message, "Success", "");
                case "/api/comm/scan":
                    request.DeviceList = _modem.Devices
                        .Where(device => device.PollingAddress >= Math.Min(request.StartAddress, request.EndAddress)
                                         && device.PollingAddress <= Math.Max(request.StartAddress, request.EndAddress))
                        .OrderBy(device => device.PollingAddress)
                        .Select(device => new DeviceInfo
                        {
                            PollingAddress = device.PollingAddress,
                            Address = device.PollingAddress.ToString(),
                            ManufacturerID = device.ManufacturerId,
                            DeviceType = device.DeviceType,
                            DeviceID = device.DeviceId,
                            Tag = device.Tag,
                            Descriptor = device.Descriptor,
                            HWVersion = device.UniversalRevision.ToString(),
                            SWVersion = device.DeviceRevision.ToString(),
                            FWVersion = device.SoftwareRevision,
                            LongAddress = device.LongAddressText,
                            CommunicationType = Utility.CommunicationType.HART_MODEM
                        }).ToList();
                    return Reply(message, "Success", "");
                case "/api/comm/transaction":
                    HartDevice device = !_modem.IsOpenFor(request.Guid) ? null
                        : string.IsNullOrEmpty(request.LongAddress) ? _modem.Find(request.ShortAddress) : _modem.Find(request.LongAddress);
                    if (device == null)
                    {
                        // The modem got no answer: HART's communication error bit.
                        request.CommandStatus = 0x80;
                        return Reply(message, "Error", "No answer to command " + request.CmdNum);
                    }

                    byte[] data = string.IsNullOrEmpty(request.ReqPackage) ? new byte[0]
                        : request.ReqPackage.Split('-').Select(hex => Convert.ToByte(hex, 16)).ToArray();
                    Tuple<int, byte[]> answer = device.Answer((byte)request.CmdNum, data, _clock.Elapsed.TotalSeconds);
                    request.CommandStatus = answer.Item1;
                    request.DeviceStatus = 0;
                    request.ResPackage = answer.Item2.Length == 0 ? null : BitConverter.ToString(answer.Item2);
                    return Reply(message, "Success", "");
            }

            return null;
        }

        private static string Reply(CommonMessage message, string status, string text)
        {
            message.Result = new ResultInfo { Code = status == "Success" ? 0 : 1, Status = status, Message = text };
            return JsonConvert.SerializeObject(message);
        }
    }
}
