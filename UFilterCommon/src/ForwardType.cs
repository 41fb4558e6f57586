/*
 * Two forwarding modes; UFilterConfig stores the chosen one as its integer value.
 */
namespace UFilterCommon
{
    public enum ForwardType
    {
        ONCE,
        UNTIL_STOPPED
    }
}
