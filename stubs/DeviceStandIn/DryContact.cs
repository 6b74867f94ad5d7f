// Device stand-in: the Dry Contact tab's requests (enable, type, mode, remark, delay and the
// commands of a contact). Four contacts; a write is stored and acknowledged with 0xF8 in byte 0,
// a read answers 0xF8 and what was last written. Contact numbers on the wire are zero-based; the
// status byte is 1 (ON, or any non-mechanical type) or 0 (OFF row of a mechanical switch).
namespace DeviceStandIn
{
    static partial class Program
    {
        /// <summary>
        /// Enable: four bytes, one per contact, 1 = enabled (the reply carries no 0xF8).
        /// </summary>
        [Op(0x0128)]
        static void ReadEnable(Request r) { r.Reply(r.Device.Get("enable", 4)); }

        [Op(0x012A)]
        static void WriteEnable(Request r) { Store(r, "enable"); }

        /// <summary>
        /// Types: byte i = type of contact i+1 (0 mechanical switch, 1-6, 255 invalid).
        /// </summary>
        [Op(0xD205)]
        static void ReadType(Request r) { r.Reply(Join(new byte[] { OK }, r.Device.Get("type", 4))); }

        [Op(0xD207)]
        static void WriteType(Request r) { Store(r, "type"); }

        /// <summary>
        /// Modes: byte i = mode of contact i+1 (0 on/off, 1 dimming).
        /// </summary>
        [Op(0xD230)]
        static void ReadMode(Request r) { r.Reply(Join(new byte[] { OK }, r.Device.Get("mode", 4))); }

        [Op(0xD432)]
        static void WriteMode(Request r) { Store(r, "mode"); }

        /// <summary>
        /// Remark of contact, status: 20 bytes, space padded. Read [contact, status] answers
        /// [F8, contact, status, remark]; write [contact, status, remark] answers [F8, contact, status].
        /// </summary>
        [Op(0xD210)]
        static void ReadRemark(Request r) { ReadOf(r, "remark", 20, 0x20); }

        [Op(0xD220)]
        static void WriteRemark(Request r) { WriteOf(r, "remark", 20); }

        /// <summary>
        /// Delay of contact, status: seconds, high byte first; layout as the remark.
        /// </summary>
        [Op(0xD218)]
        static void ReadDelay(Request r) { ReadOf(r, "delay", 2, 0); }

        [Op(0xD20C)]
        static void WriteDelay(Request r) { WriteOf(r, "delay", 2); }

        /// <summary>
        /// Command of contact, status, command index: type, subnet, device, parameter 1, 2, 3 high,
        /// 3 low; 0xFF (unused) before anything was written. Read [contact, status, index] answers
        /// [F8, contact, status, index, command]; write [contact, status, index, command] answers
        /// [F8, contact, status, index].
        /// </summary>
        [Op(0xD21C)]
        static void ReadCommand(Request r)
        {
            if (r.Payload.Length < 3) return;
            string key = "command:" + r.Payload[0] + ":" + r.Payload[1] + ":" + r.Payload[2];
            r.Reply(Join(new byte[] { OK, r.Payload[0], r.Payload[1], r.Payload[2] }, r.Device.Get(key, 7, 0xFF)));
        }

        [Op(0xD21E)]
        static void WriteCommand(Request r)
        {
            if (r.Payload.Length < 10) return;
            r.Device.Set("command:" + r.Payload[0] + ":" + r.Payload[1] + ":" + r.Payload[2], Tail(r.Payload, 3));
            r.Reply(OK, r.Payload[0], r.Payload[1], r.Payload[2]);
        }

        /// <summary>
        /// Stores the four bytes of a write (one per contact).
        /// </summary>
        static void Store(Request r, string key)
        {
            Store(r, key, 0, 4, 0);
            r.Reply(OK);
        }

        static void ReadOf(Request r, string name, int length, byte fill)
        {
            if (r.Payload.Length < 2) return;
            r.Reply(Join(new byte[] { OK, r.Payload[0], r.Payload[1] }, r.Device.Get(name + ":" + r.Payload[0] + ":" + r.Payload[1], length, fill)));
        }

        static void WriteOf(Request r, string name, int length)
        {
            if (r.Payload.Length < 2 + length) return;
            byte[] value = new byte[length];
            System.Array.Copy(r.Payload, 2, value, 0, length);
            r.Device.Set(name + ":" + r.Payload[0] + ":" + r.Payload[1], value);
            r.Reply(OK, r.Payload[0], r.Payload[1]);
        }
    }
}
