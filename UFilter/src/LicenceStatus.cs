/*
 * Declares four licence states; Ok is zero, the enum's default value.
 */
namespace UFilter
{
    public enum LicenceStatus { Ok, Expired, Overuse, Pending }
}
