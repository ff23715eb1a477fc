/*
 * Names the checksum kinds that can be chosen for hex-framed data.
 */
namespace DSCTool
{
    public enum HexCheckSumType
    {
        Crc16,
        Crc16Modbus
    }
}
