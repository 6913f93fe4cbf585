/*
 * Integer-backed device type codes; Quest, with value 1, is the only member.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum DeviceTypeEnum : int
    {
        Quest = 1
    }
}
