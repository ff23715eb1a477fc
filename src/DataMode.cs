/*
 * Chooses whether serial data is handled as plain text or hex bytes.
 */
namespace DSCTool
{
    public enum DataMode
    {
        Text,
        Hex
    }
}
