/*
 * Each value is a reflected CRC-16 polynomial, held as a ushort.
 */
namespace DSCTool
{
    public enum Crc16Mode : ushort
    {
        Standard = 0xA001,        //在 MODBUS 协议中使用
        CcittKermit = 0x8408,    //在 X25 通信协议中使用
    }
}
