/*
 * Lists nine object classes; each member's integer value follows its position.
 */
namespace UFilterCommon
{
    public enum ClassType
    {
        PERSON,
        BICYCLE,
        MOTORCYCLE,
        CAR,
        TRUCK,
        BUS,
        BOAT,
        TRAIN,
        AIRPLANE,
    }
}
