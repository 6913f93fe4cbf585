/*
 * Integer codes for item kinds: an access point is 1 and a controller is 4.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum ItemTypeEnum : int
    {
        AccessPoint = 1,
        Controller = 4
    }
}
