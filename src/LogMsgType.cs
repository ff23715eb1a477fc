/*
 * Log message kinds: incoming or outgoing traffic, plus normal, warning and error.
 */
namespace DSCTool
{
    public enum LogMsgType
    {
        Incoming,
        Outgoing,
        Normal,
        Warning,
        Error
    }
}
