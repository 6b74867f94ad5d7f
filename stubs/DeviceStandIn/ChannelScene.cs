// Device stand-in: the Channel, Scene and Motor tabs' requests of the TouchSwitch and TrailClick
// devices. Channels are numbered dimmers first, then relays; how many of each a device has
// follows from its type (see Channels). Each write is stored and each read returns what was last
// written, with the layout the windows decode.
namespace DeviceStandIn
{
    static partial class Program
    {
        /// <summary>
        /// Dimmers and relays of a device type: 2000-2004 and 2050-2054 are, in this order, 1D1R,
        /// 2D1R, 1D2R, 3R and 2R.
        /// </summary>
        static void Channels(Device device, out int dimmers, out int relays)
        {
            int model = device.Type % 50;
            dimmers = model < 5 ? new[] { 1, 2, 1, 0, 0 }[model] : 0;
            relays = model < 5 ? new[] { 1, 1, 2, 3, 2 }[model] : 0;
        }

        static int Dimmers(Device device) { int d, r; Channels(device, out d, out r); return d; }

        static int Relays(Device device) { int d, r; Channels(device, out d, out r); return r; }

        /// <summary>
        /// Dimmer limits: selector (0 lower, 1 higher), answered with one byte per dimmer; 0xFF, the
        /// unset value, before anything was written.
        /// </summary>
        [Op(0xF016)]
        static void ReadLimit(Request r)
        {
            if (r.Payload.Length < 1) return;
            r.Reply(Join(new[] { r.Payload[0] }, r.Device.Get("limit" + r.Payload[0], Dimmers(r.Device), 0xFF)));
        }

        /// <summary>
        /// Selector, then one limit per dimmer. The answer repeats the selector before 0xF8.
        /// </summary>
        [Op(0xF018)]
        static void SetLimit(Request r)
        {
            if (r.Payload.Length < 1) return;
            Store(r, "limit" + r.Payload[0], 1, Dimmers(r.Device), 0xFF);
            r.Reply(r.Payload[0], OK);
        }

        /// <summary>
        /// Channel remark: channel number, answered with the number and 20 characters.
        /// </summary>
        [Op(0xF00E)]
        static void ReadChannelRemark(Request r)
        {
            if (r.Payload.Length < 1) return;
            r.Reply(Join(new[] { r.Payload[0] }, r.Device.Get("remark" + r.Payload[0], 20, 0x20)));
        }

        [Op(0xF010)]
        static void SetChannelRemark(Request r)
        {
            if (r.Payload.Length < 1) return;
            Store(r, "remark" + r.Payload[0], 1, 20, 0x20);
            r.Reply(OK);
        }

        /// <summary>
        /// Switching-on delay (tenths of a second) and protection delay: one byte per relay.
        /// </summary>
        [Op(0xF04D)]
        static void ReadSwitchingOn(Request r) { r.Reply(r.Device.Get("switchingOn", Relays(r.Device))); }

        [Op(0xF04F)]
        static void SetSwitchingOn(Request r)
        {
            Store(r, "switchingOn", 0, Relays(r.Device), 0);
            r.Reply(OK);
        }

        [Op(0xF03F)]
        static void ReadProtection(Request r) { r.Reply(r.Device.Get("protection", Relays(r.Device))); }

        [Op(0xF041)]
        static void SetProtection(Request r)
        {
            Store(r, "protection", 0, Relays(r.Device), 0);
            r.Reply(OK);
        }

        /// <summary>
        /// Scene remark: area (always 1 from the windows) and scene number, answered with both and
        /// 20 characters.
        /// </summary>
        [Op(0xF024)]
        static void ReadSceneRemark(Request r)
        {
            if (r.Payload.Length < 2) return;
            r.Reply(Join(Head(r), r.Device.Get("sceneRemark" + Scene(r), 20, 0x20)));
        }

        [Op(0xF026)]
        static void SetSceneRemark(Request r)
        {
            if (r.Payload.Length < 2) return;
            Store(r, "sceneRemark" + Scene(r), 2, 20, 0x20);
            r.Reply(Join(Head(r), new[] { OK }));
        }

        /// <summary>
        /// Scene: area and scene number, answered with both, the running time in seconds (high,
        /// low) and one value per channel (dimmer intensity, relay 0 off / 100 on).
        /// </summary>
        [Op(0x0000)]
        static void ReadScene(Request r)
        {
            if (r.Payload.Length < 2) return;
            r.Reply(Join(Head(r), r.Device.Get("scene" + Scene(r), 2 + Dimmers(r.Device) + Relays(r.Device))));
        }

        [Op(0x0008)]
        static void SetScene(Request r)
        {
            if (r.Payload.Length < 2) return;
            Store(r, "scene" + Scene(r), 2, 2 + Dimmers(r.Device) + Relays(r.Device), 0);
            r.Reply(OK);
        }

        /// <summary>
        /// Scene after power off: 0xFF resumes the scene from before, 1 a set scene number (read
        /// and written on their own). 0xFF before anything was written.
        /// </summary>
        [Op(0xF051)]
        static void ReadSceneResume(Request r) { r.Reply(r.Device.Get("resume", 1, 0xFF)); }

        [Op(0xF053)]
        static void SetSceneResume(Request r)
        {
            Store(r, "resume", 0, 1, 0xFF);
            r.Reply(OK);
        }

        [Op(0xF055)]
        static void ReadResumeSceneNO(Request r) { r.Reply(r.Device.Get("resumeScene", 1)); }

        [Op(0xF057)]
        static void SetResumeSceneNO(Request r)
        {
            Store(r, "resumeScene", 0, 1, 0);
            r.Reply(OK);
        }

        /// <summary>
        /// Motor control of relays 1-2: enabled (0 or 1) and the longest running time in seconds.
        /// </summary>
        [Op(0xDC23)]
        static void ReadMotor(Request r) { r.Reply(r.Device.Get("motor", 2)); }

        [Op(0xDC25)]
        static void SetMotor(Request r)
        {
            Store(r, "motor", 0, 2, 0);
            r.Reply(OK);
        }

        static byte[] Head(Request r) { return new[] { r.Payload[0], r.Payload[1] }; }

        static string Scene(Request r) { return r.Payload[0] + "-" + r.Payload[1]; }
    }
}
