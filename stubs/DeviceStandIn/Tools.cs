// Device stand-in: the tool windows' requests (address detection and save, MAC read and write).
namespace DeviceStandIn
{
    static partial class Program
    {
        /// <summary>
        /// Broadcast address detection: only a device whose program button is pressed answers, with
        /// its address (subnet, device). Here the first device on the command line stands for the
        /// one whose button is pressed.
        /// </summary>
        [Op(0xE5F5)]
        static void DetectAddress(Request r)
        {
            if (r.Device != devices[0]) return;
            r.Reply(r.Device.Subnet, r.Device.DeviceID);
        }

        /// <summary>
        /// Address save: new subnet, new device. The device moves and answers from its new address.
        /// </summary>
        [Op(0xE5F7)]
        static void SaveAddress(Request r)
        {
            if (r.Payload.Length < 2) return;
            r.Device.Subnet = r.Payload[0];
            r.Device.DeviceID = r.Payload[1];
            r.Reply(OK);
        }

        /// <summary>
        /// MAC write: the 8 MAC bytes.
        /// </summary>
        [Op(0xF001)]
        static void WriteMac(Request r)
        {
            if (r.Payload.Length < 8) return;
            byte[] mac = new byte[8];
            System.Array.Copy(r.Payload, mac, 8);
            r.Device.Set("mac", mac);
            r.Reply(OK);
        }

        /// <summary>
        /// MAC read: no payload; the answer is the 8 MAC bytes.
        /// </summary>
        [Op(0xF003)]
        static void ReadMac(Request r)
        {
            r.Reply(Mac(r.Device));
        }
    }
}
