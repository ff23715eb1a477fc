/*
 * Number encodings a value in a hex frame may use, or None.
 */
namespace DSCTool
{
    public enum HexDataValueFormat
    {
        None,
        IEEE754,
        SixByteInt
    }
}
