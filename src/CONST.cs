/*
 * Gives names to the numbers the product windows put into packets: 16-bit operate codes for a
 * request's operate-code field, and one-byte command types and parameters for a stored command.
 * They are plain constants with no logic behind them, so each value has to stay equal to what the
 * other windows and the device use at the same place.
 */
namespace Products
{
    /// <summary>
    /// Operate codes and command values named by frmTrailClick_2D1R; each is the literal that
    /// its sibling windows use at the same place.
    /// </summary>
    public static class CONST
    {
        #region Operate codes (a reply is the code plus one)
        /// <summary>
        /// Scene reading and writing form no adjacent pair: a read of 0x0000 is answered with
        /// 0x0001, and a write of 0x0008 with 0x0009.
        /// </summary>
        public const ushort READ_SCENE_RUNNINGTIME = 0x0000;
        public const ushort SET_SCENE_INFO = 0x0008;
        /// <summary>
        /// Read and set codes sit two apart, so neither collides with the other's reply: 0x0128 is
        /// answered with 0x0129, and 0x012A with 0x012B.
        /// </summary>
        public const ushort READ_ENABLE_DRYCONTACT = 0x0128;
        public const ushort SET_ENABLE_DRYCONTACT = 0x012A;
        /// <summary>
        /// The dry-contact reads from 0xD205 to 0xD230 have no set code in this class.
        /// </summary>
        public const ushort READ_DRYCONTACT_TYPE = 0xD205;
        public const ushort READ_DRYCONTACT_REMARK = 0xD210;
        public const ushort READ_DRYCONTACT_DELAY = 0xD218;
        public const ushort READ_COMMANDS_OF_CURRENT_DRYCONTACT = 0xD21C;
        public const ushort READ_DRYCONTACT_MODE = 0xD230;
        /// <summary>
        /// From here on, each READ is followed by its SET two higher; for example, 0xF00E is
        /// answered with 0xF00F and 0xF010 with 0xF011.
        /// </summary>
        public const ushort READ_DIMMER_AND_RELAY_REMARK = 0xF00E;
        public const ushort SET_DIMMER_AND_RELAY_REMARK = 0xF010;
        public const ushort READ_DIMMER_LOWER_LIMIT = 0xF016;
        public const ushort SET_DIMMER_LOWER_LIMIT = 0xF018;
        public const ushort READ_SCENE_REMARK = 0xF024;
        public const ushort SET_SCENE_REMARK = 0xF026;
        public const ushort READ_PROTECTION_DELAY = 0xF03F;
        public const ushort SET_PROTECTION_DELAY = 0xF041;
        public const ushort READ_SWITCHING_ON_DELAY = 0xF04D;
        public const ushort SET_SWITCHING_ON_DELAY = 0xF04F;
        public const ushort READ_SCENE_RESUME = 0xF051;
        public const ushort SET_SCENE_RESUME = 0xF053;
        public const ushort READ_SCENE_NO = 0xF055;
        public const ushort SET_SCENE_NO = 0xF057;
        #endregion

        #region S-Wave command types
        /// <summary>
        /// The values run 0 to 2 and then 5 to 7; 3 and 4 have no name here.
        /// </summary>
        public const byte S_WAVE_CALL_SCENE = 0;
        public const byte S_WAVE_CALL_SEQUENCE = 1;
        public const byte S_WAVE_TURN_ONOFF = 2;
        public const byte S_WAVE_DIMMER_ALLAREA = 5;
        public const byte S_WAVE_DIMMER_ALLCHANNEL = 6;
        public const byte S_WAVE_STOP = 7;
        #endregion

        #region Panel Control (parameter 1 of type 10)
        /// <summary>
        /// These 23 values, 0 to 22 without a gap, go in parameter 1 when the command type is 10.
        /// </summary>
        public const byte BROADCAST_TYPE_PANEL_SCENE_CALL = 0;
        public const byte BROADCAST_TYPE_PANEL_SINGLE_ON = 1;
        public const byte BROADCAST_TYPE_PANEL_SINGLE_OFF = 2;
        public const byte BROADCAST_TYPE_PANEL_SINGLE_ONOFF = 3;
        public const byte BROADCAST_TYPE_PANEL_SET_TEMPERATURE_C = 4;
        public const byte BROADCAST_TYPE_PANEL_AC_FAN = 5;
        public const byte BROADCAST_TYPE_PANEL_AC_MODE = 6;
        public const byte BROADCAST_TYPE_PANEL_AC_INCT = 7;
        public const byte BROADCAST_TYPE_PANEL_AC_DECT = 8;
        public const byte BROADCAST_TYPE_PANEL_VNT_INCH = 9;
        public const byte BROADCAST_TYPE_PANEL_VNT_DECH = 10;
        public const byte BROADCAST_TYPE_PANEL_SWITCH_ON_OFF = 11;
        public const byte BROADCAST_TYPE_PANEL_FCU_SWITCH_ON_OFF = 12;
        public const byte BROADCAST_TYPE_PANEL_DIMMER_CURTAIN_UP = 13;
        public const byte BROADCAST_TYPE_PANEL_DIMMER_CURTAIN_DOWN = 14;
        public const byte BROADCAST_TYPE_PANEL_READ_ENVI_TEMP_CELSIUS = 15;
        public const byte BROADCAST_TYPE_PANEL_READ_ENVI_TEMP_FAHRENHEIT = 16;
        public const byte BROADCAST_TYPE_PANEL_READ_ENVI_HUMI = 17;
        public const byte BROADCAST_TYPE_PANEL_READ_ENVI_PRESS = 18;
        public const byte BROADCAST_TYPE_PANEL_SET_FLOOR_HTG_TEMPERATURE_C = 19;
        public const byte BROADCAST_TYPE_PANEL_SET_FLOOR_HTG = 20;
        public const byte BROADCAST_TYPE_PANEL_SET_FLOOR_HTGmode = 21;
        public const byte BROADCAST_TYPE_PANEL_PAGE_CALL = 22;
        #endregion

        #region Zone-Audio 2 (parameter 1 of type 18) and its parameters 2 and 3
        /// <summary>
        /// Values repeat across the groups below, and 1 alone has four names, so a value means
        /// something only together with the parameter byte it fills.
        /// </summary>
        public const byte ZAUDIO2_SOURCE_CONTROL = 1;
        public const byte ZAUDIO2_PLAY_MODE_SET = 2;
        public const byte ZAUDIO2_PLAY_LST_RADIO_CH = 3;
        public const byte ZAUDIO2_PLAY_CONTROL = 4;
        public const byte ZAUDIO2_VOLUME_CONTROL = 5;
        public const byte ZAUDIO2_GENERAL_DATA = 6;
        public const byte PLAY_LST_RADIO_CH_PREV = 1;
        public const byte PLAY_LST_RADIO_CH_NEXT = 2;
        public const byte PLAY_LST_RADIO_CH_SET = 3;
        public const byte PLAY_LST_RADIO_CH_READ = 4;
        public const byte PLAY_LST_RADIO_CH_MODE = 5;
        public const byte PLAY_LST_RADIO_CH_VOLUME = 6;
        /// <summary>
        /// VOLUME_CONTROL_ZONE and VOLUME_CONTROL_ZONE_DOWN share 1, _0 and _UP share 2, and _8 and
        /// _SET share 3; the byte position decides which is meant.
        /// </summary>
        public const byte VOLUME_CONTROL_ZONE = 1;
        public const byte VOLUME_CONTROL_0 = 2;
        public const byte VOLUME_CONTROL_8 = 3;
        public const byte VOLUME_CONTROL_ZONE_DOWN = 1;
        public const byte VOLUME_CONTROL_ZONE_UP = 2;
        public const byte VOLUME_CONTROL_ZONE_SET = 3;
        #endregion
    }
}
