namespace BizDraw.Serial
{
    /// <summary>
    /// Checksum of the download request frames (frmTextA's "CRC Verify"): CRC-16/MODBUS, reflected
    /// polynomial 0xA001, initial value 0xFFFF, no final XOR. Callers append it as "X4" text, high byte first.
    /// </summary>
    public class CRC16
    {
        public ushort CalculateCrc16(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return (ushort)crc;
        }
    }
}
