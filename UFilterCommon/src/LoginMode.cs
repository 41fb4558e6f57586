/*
 * Two login modes; Util stores the chosen one by name and parses it back.
 */
namespace UFilterCommon {
    public enum LoginMode
    {
        DEFAULT,
        CUSTOM_CREDENTIAL
    }
}
