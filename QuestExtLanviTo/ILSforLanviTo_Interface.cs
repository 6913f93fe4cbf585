/*
 * Contract for updating one or many users and loading data per access point.
 */
using System.Collections;
namespace Daldenor.Quest2.QuestExtLanvito
{
    public interface ILSforLanviTo
    {
        int UpdateUser(LanviToUser user);
        int UpdateUsers(ArrayList users);
        int LoadDataToAccessPoint(int acpID);        
    }
}
