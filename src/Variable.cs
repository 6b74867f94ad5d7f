/*
 * Holds program-wide constants and mutable static state, including one UDP socket created when the
 * class is first used.
 */
using System;

namespace Products
{
    public static class Variable
    {
        /// <summary>
        /// As a struct, assigning or passing it copies the header fields, but the addtional array
        /// is a reference and stays shared between copies.
        /// </summary>
        public struct UDPPackage
        {
            public byte subnetID;
            public byte deviceID;
            public UInt16 operateCode;
            public byte[] addtional;
        }

        public const string CONST_VERSION = "1.0.11";
        public const int CONST_GENERATION_NO = 4;
        public const int CONST_DEFAULT_UDP_PORT = 6000;
        public const byte CONST_SELF_SUBNET_ID = 0xee;
        public const byte CONST_SELF_DEVICE_ID = 0xee;
        public const byte CONST_SELF_DEVICE_TYPE_H = 0xee;
        public const byte CONST_SELF_DEVICE_TYPE_L = 0xee;
        public const int CONST_MIN_LEN_OF_UDP = 27;
        public const byte CONST_START_POS_OF_UDP_RACKETS = 16;
        public const int CONST_DELAYTIME_SCAN_ONLINE_DEVICES = 3 * 1000;
        public const int CONST_DELAYTIME_READ_DRYCONTACT_MODE = 500;
        public const int CONST_DELAYTIME_READ_DRYCONTACT_COMMANDS = 500;
        public const int CONST_DELAYTIME_READ_DRYCONTACT_DELAY = 500;
        // 语言
        public static int language = -1;

        // Global UDP socket.
        public static UDPSocket udpSocket = new UDPSocket();

        /// <summary>
        /// Starts as the default struct: both IDs and operateCode are zero and addtional is null.
        /// </summary>
        public static UDPPackage udpPackage;

        /// <summary>
        /// Null until a caller assigns a table.
        /// </summary>
        public static System.Data.DataTable dtKeyFunction;

        public static byte subnetID;
        public static byte deviceID;
    }
}
