/*
 * Selects which single character, carriage return or line feed, ends a line.
 */
namespace DSCTool
{
    public enum LineEndMode
    {
        CarriageReturn,
        LineFeed,
    }
}
