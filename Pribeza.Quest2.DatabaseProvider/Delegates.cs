/*
 * Declares a callback signature for reading an IDataReader into an object.
 */
using Pribeza.Quest2.CommonLibrary;
using System.Data;

namespace Pribeza.Quest2.DatabaseProvider
{
    /// <summary>
    /// Because reciever is passed by ref, a handler can replace the caller's object outright.
    /// </summary>
    public delegate OperationResult DLoadFromSqlDataReader(IDataReader sender, ref object reciever);
}
