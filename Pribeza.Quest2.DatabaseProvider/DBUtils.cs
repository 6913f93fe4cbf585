/*
 * Declares the public class DBUtils, which currently has no members.
 */
using System.Data.SqlClient;

namespace Pribeza.Quest2.DatabaseProvider
{
    public class DBUtils
    {
        
    }
}
