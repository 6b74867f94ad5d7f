// Device stand-in: the General tab's requests (device query, address change, remark, version).
using System.Text;

namespace DeviceStandIn
{
    static partial class Program
    {
        /// <summary>
        /// Query for a device type: payload is the type, high byte first. The answer is the remark
        /// (20 bytes) and the MAC (8 bytes).
        /// </summary>
        [Op(0xA000)]
        static void QueryDevice(Request r)
        {
            if (r.Payload.Length < 2 || (r.Payload[0] << 8 | r.Payload[1]) != r.Device.Type) return;
            r.Reply(Join(r.Device.Get("remark", 20, 0x20), Mac(r.Device)));
        }

        /// <summary>
        /// Address change: MAC (8 bytes), new subnet, new device. The device moves and answers
        /// from its new address; a wrong MAC is refused.
        /// </summary>
        [Op(0xA002)]
        static void SetAddress(Request r)
        {
            if (r.Payload.Length < 10) return;
            byte[] mac = Mac(r.Device);
            for (int i = 0; i < 8; i++)
                if (r.Payload[i] != mac[i])
                {
                    r.Reply(0xF5);
                    return;
                }
            r.Device.Subnet = r.Payload[8];
            r.Device.DeviceID = r.Payload[9];
            r.Reply(OK);
        }

        [Op(0xA004)]
        static void SetRemark(Request r)
        {
            Store(r, "remark", 0, 20, 0x20);
            r.Reply(OK);
        }

        [Op(0xA006)]
        static void ReadVersion(Request r)
        {
            r.Reply(Encoding.ASCII.GetBytes("Stand-in " + r.Device.Type + " V1.0"));
        }

        /// <summary>
        /// The MAC: what was last written by the MAC manager, else one made from the device's
        /// type and first address.
        /// </summary>
        static byte[] Mac(Device device)
        {
            byte[] made = { 0x02, 0x00, (byte)(device.Type >> 8), (byte)device.Type, 0x00, 0x00, device.Subnet, device.DeviceID };
            byte[] mac = device.Get("mac", 8);
            if (System.Array.TrueForAll(mac, b => b == 0)) device.Set("mac", mac = made);
            return mac;
        }
    }
}
