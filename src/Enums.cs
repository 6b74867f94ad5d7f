namespace Products
{
    /// <summary>
    /// Operate codes of the General tab's requests. A reply carries the request's code plus one.
    /// </summary>
    public enum FuncCode : ushort
    {
        FC_QUERYDEVICE = 0xA000,
        FC_QUERYDEVICE_ACK = 0xA001,
        FC_SETUPSUBNET = 0xA002,
        FC_SETUPSUBNET_ACK = 0xA003,
        FC_SETBACK = 0xA004,
        FC_SETBACK_ACK = 0xA005,
        FC_READVER = 0xA006,
        FC_READVER_ACK = 0xA007
    }

    /// <summary>
    /// Payload byte 0 of a write's reply.
    /// </summary>
    public enum ConfirmCode : byte
    {
        CC_OK = 0xF8
    }

    public enum SubnetID : byte
    {
        SID_BROADCAST = 0xFF
    }

    public enum DeviceID : byte
    {
        DID_BROADCAST = 0xFF
    }

    public enum DEVICE_TYPE : ushort
    {
        TYPE_2D1R = 2001
    }
}
