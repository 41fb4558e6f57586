/*
 * Six ordered sensitivity levels, from OFF at zero up to VERY_HIGH at five.
 */
namespace UFilterCommon
{
    public enum Sensitivity
    {
        OFF,
        VERY_LOW,
        LOW,
        MEDIUM,
        HIGH,
        VERY_HIGH
    }
}
