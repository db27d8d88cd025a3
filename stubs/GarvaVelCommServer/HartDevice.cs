// Part of the stand-in for the GarvaVelCommServer service: one simulated HART field device on the
// modem's loop, held as a row of the modem's table (polling address, identity, tag, revisions,
// range and dynamic variables). It answers HART commands with the data bytes (status bytes apart)
// computed from that row; its primary variable moves with time. The date of command 13 is fixed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GarvaVelCommServer
{
    internal class HartDevice
    {
        public int PollingAddress;
        public byte ManufacturerId;
        public byte DeviceType;
        public int DeviceId;
        public string Tag;
        public string Descriptor;
        public byte UniversalRevision;
        public byte DeviceRevision;
        public byte SoftwareRevision;
        public byte HardwareRevision;
        public byte PvUnit;
        public float LowerRange;
        public float UpperRange;
        public byte SvUnit;
        public float Sv;
        public byte TvUnit;
        public float Tv;
        public byte QvUnit;
        public float Qv;

        /// <summary>The 5-byte long address: manufacturer id (low 6 bits), device type, device id.</summary>
        public byte[] LongAddress
        {
            get { return new[] { (byte)(ManufacturerId & 0x3F), DeviceType, (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId }; }
        }

        /// <summary>The long address as the DTM writes it: "a,b,c,d,e" in decimal.</summary>
        public string LongAddressText
        {
            get { return string.Join(",", LongAddress); }
        }

        /// <summary>
        /// The response code and data bytes of a HART command: 0 = success; 64 = command not
        /// implemented.
        /// </summary>
        public Tuple<int, byte[]> Answer(byte command, byte[] request, double seconds)
        {
            float pv = Pv(seconds);
            float current = 4f + 16f * (pv - LowerRange) / (UpperRange - LowerRange);
            var data = new List<byte>();
            switch (command)
            {
                case 0:
                    data.AddRange(new byte[] { 254, ManufacturerId, DeviceType, 5, UniversalRevision, DeviceRevision, SoftwareRevision,
                                               (byte)((HardwareRevision << 3) | 1), 0 });
                    data.AddRange(LongAddress.Skip(2));
                    if (UniversalRevision >= 6)
                    {
                        // Response preambles, last device variable, configuration change counter, extended status.
                        data.AddRange(new byte[] { 5, 3, 0, 0, 0 });
                    }

                    break;
                case 1:
                    data.Add(PvUnit);
                    data.AddRange(Float(pv));
                    break;
                case 2:
                    data.AddRange(Float(current));
                    data.AddRange(Float(100f * (current - 4f) / 16f));
                    break;
                case 3:
                    data.AddRange(Float(current));
                    data.Add(PvUnit);
                    data.AddRange(Float(pv));
                    data.Add(SvUnit);
                    data.AddRange(Float(Sv));
                    data.Add(TvUnit);
                    data.AddRange(Float(Tv));
                    data.Add(QvUnit);
                    data.AddRange(Float(Qv));
                    break;
                case 13:
                    data.AddRange(PackedAscii(Tag, 8));
                    data.AddRange(PackedAscii(Descriptor, 16));
                    data.AddRange(new byte[] { 1, 1, 124 });
                    break;
                default:
                    return Tuple.Create(64, new byte[0]);
            }

            return Tuple.Create(0, data.ToArray());
        }

        /// <summary>The primary variable swings around the middle of its range once a minute.</summary>
        private float Pv(double seconds)
        {
            return LowerRange + (UpperRange - LowerRange) * (float)(0.5 + 0.4 * Math.Sin(2 * Math.PI * seconds / 60));
        }

        /// <summary>IEEE 754 single, most significant byte first, as HART sends it.</summary>
        private static byte[] Float(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            return bytes;
        }

        /// <summary>HART packed ASCII: 6 bits a character, 4 characters in 3 bytes, padded with spaces.</summary>
        private static byte[] PackedAscii(string text, int length)
        {
            byte[] chars = Encoding.ASCII.GetBytes((text ?? string.Empty).ToUpperInvariant().PadRight(length).Substring(0, length));
            var packed = new List<byte>();
            for (int i = 0; i < length; i += 4)
            {
                int bits = ((chars[i] & 0x3F) << 18) | ((chars[i + 1] & 0x3F) << 12) | ((chars[i + 2] & 0x3F) << 6) | (chars[i + 3] & 0x3F);
                packed.Add((byte)(bits >> 16));
                packed.Add((byte)(bits >> 8));
                packed.Add((byte)bits);
            }

            return packed.ToArray();
        }
    }
}
