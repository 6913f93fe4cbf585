using Pribeza.Quest2.DatabaseProvider.Bases;
using System.Data.SqlClient;
using Pribeza.Quest2.SystemLibrary;
using CommonLibraryObjects;

namespace Pribeza.Quest2.DatabaseProvider
{
    public class DBUtils
    {
        
    }
}
