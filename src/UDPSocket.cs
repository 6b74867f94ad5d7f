/*
 * Sends and receives the program's framed UDP packets on one port. Start binds the socket, sets
 * the send address and the local IPv4 address stamped into packets, and starts the receive thread;
 * Send needs Start first. Send frames whatever Variable.udpPackage holds at the call, so callers
 * fill that shared object before it. Packets whose length byte or CRC does not match are dropped,
 * and the rest are raised as events on the receive thread.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Products
{
    /// <summary>
    /// The program's one UDP socket: frames Variable.udpPackage into a packet for the device
    /// address from App.config, and hands every well-formed packet received on the port to
    /// DataArrival.
    /// </summary>
    public class UDPSocket
    {
        public delegate void DataArrivalEventHandler(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional);
        public delegate void DataArrivalPackEventHandler(byte[] pack);

        public event DataArrivalEventHandler DataArrival;
        public event DataArrivalPackEventHandler DataArrivalPack_Send;
        public event DataArrivalPackEventHandler DataArrivalPack_Recv;

        /// <summary>
        /// Type of the devices the open window configures; the scan asks for it.
        /// </summary>
        public ushort deviceType;
        public bool isStarted = false;

        private Socket socket;
        private IPEndPoint remoteEndPoint;
        private byte[] localAddress;
        /// <summary>
        /// Bytes 4 to 15 of every packet, after the sender's address.
        /// </summary>
        private static readonly byte[] leadIn = { 0x44, 0x45, 0x56, 0x49, 0x43, 0x45, 0x2D, 0x42, 0x55, 0x53, 0xAA, 0xAA };

        public void Start()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress is set before Bind so another socket may bind the same port; Broadcast
            // permits the default broadcast destination.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, Variable.CONST_DEFAULT_UDP_PORT));
            string address = ConfigurationManager.AppSettings["DeviceAddress"] ?? "255.255.255.255";
            remoteEndPoint = new IPEndPoint(IPAddress.Parse(address), Variable.CONST_DEFAULT_UDP_PORT);
            // Loopback stays in bytes 0 to 3 when the host has no IPv4 address or its name cannot
            // be resolved.
            localAddress = IPAddress.Loopback.GetAddressBytes();
            try
            {
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localAddress = ip.GetAddressBytes();
                        break;
                    }
            }
            catch (SocketException) { }
            Thread thread = new Thread(Receive);
            thread.IsBackground = true;
            thread.Start();
            isStarted = true;
        }

        /// <summary>
        /// Sends Variable.udpPackage: lead-in, length, own address and type, operate code, target,
        /// payload, CRC.
        /// </summary>
        public void Send()
        {
            Variable.UDPPackage package = Variable.udpPackage;
            int lenOfAddtional = package.addtional == null ? 0 : package.addtional.Length;
            byte[] pack = new byte[Variable.CONST_MIN_LEN_OF_UDP + lenOfAddtional];
            Array.Copy(localAddress, pack, 4);
            Array.Copy(leadIn, 0, pack, 4, leadIn.Length);
            // The length byte counts itself and everything after it, CRC included: 11 plus the
            // payload, e.g. 15 for a 4-byte payload, which Receive checks as length byte + 16 ==
            // packet size.
            pack[16] = (byte)(11 + lenOfAddtional);
            pack[17] = Variable.CONST_SELF_SUBNET_ID;
            pack[18] = Variable.CONST_SELF_DEVICE_ID;
            pack[19] = Variable.CONST_SELF_DEVICE_TYPE_H;
            pack[20] = Variable.CONST_SELF_DEVICE_TYPE_L;
            pack[21] = (byte)(package.operateCode >> 8);
            pack[22] = (byte)package.operateCode;
            pack[23] = package.subnetID;
            pack[24] = package.deviceID;
            if (lenOfAddtional > 0) Array.Copy(package.addtional, 0, pack, 25, lenOfAddtional);
            // The CRC covers the length byte through the last payload byte, 9 + payload bytes from
            // index 16, and is stored high byte first in the last two bytes.
            ushort crc = CRC16(pack, 16, 9 + lenOfAddtional);
            pack[pack.Length - 2] = (byte)(crc >> 8);
            pack[pack.Length - 1] = (byte)crc;
            socket.SendTo(pack, remoteEndPoint);
            if (DataArrivalPack_Send != null) DataArrivalPack_Send(pack);
        }

        private void Receive()
        {
            byte[] buffer = new byte[2048];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                int length;
                try
                {
                    length = socket.ReceiveFrom(buffer, ref from);
                }
                catch (SocketException)
                {
                    // Any socket error is skipped and the loop listens again; being a background
                    // thread, it ends only with the process.
                    continue;
                }
                if (length < Variable.CONST_MIN_LEN_OF_UDP || buffer[16] + 16 != length) continue;
                // length - 18 bytes from index 16 reach up to the two CRC bytes, the same range
                // Send covers.
                ushort crc = CRC16(buffer, 16, length - 18);
                if (buffer[length - 2] != (byte)(crc >> 8) || buffer[length - 1] != (byte)crc) continue;
                // The receive buffer is overwritten by the next packet, so handlers get their own
                // copy and a separate payload array starting at byte 25.
                byte[] pack = new byte[length];
                Array.Copy(buffer, pack, length);
                byte[] addtional = new byte[length - Variable.CONST_MIN_LEN_OF_UDP];
                Array.Copy(pack, 25, addtional, 0, addtional.Length);
                if (DataArrivalPack_Recv != null) DataArrivalPack_Recv(pack);
                // Sender subnet, device and type come from bytes 17 to 20, and the operate code
                // from 21 and 22, each 16-bit value read high byte first.
                if (DataArrival != null)
                    DataArrival(pack[17], pack[18], (ushort)(pack[19] * 256 + pack[20]), (ushort)(pack[21] * 256 + pack[22]), addtional.Length, addtional);
            }
        }

        /// <summary>
        /// CRC-16 with polynomial 0x1021 and initial value 0, over count bytes from start.
        /// </summary>
        private static ushort CRC16(byte[] data, int start, int count)
        {
            ushort crc = 0;
            for (int i = start; i < start + count; i++)
            {
                // Each byte enters the register's top half and is shifted out most significant bit
                // first; e.g. the single byte 0x01 gives 0x1021.
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
