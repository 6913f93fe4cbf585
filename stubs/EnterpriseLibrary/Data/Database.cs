// Stand-in for Enterprise Library 1.x Data: a Database runs stored procedures on MariaDB through MySqlConnector.
using System;
using System.Data;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public class Database
	{
		readonly string connectionString;

		public Database(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public DBCommandWrapper GetStoredProcCommandWrapper(string storedProcedureName)
		{
			return new DBCommandWrapper(storedProcedureName);
		}

		/// <summary>A new connection of this database (EntLib 1.x hands out a new, closed one).</summary>
		public IDbConnection GetConnection()
		{
			return new MySqlConnection(connectionString);
		}

		/// <summary>Runs the command; the connection closes with the reader, and then the output values are there.</summary>
		public IDataReader ExecuteReader(DBCommandWrapper command)
		{
			MySqlConnection connection = new MySqlConnection(connectionString);
			try
			{
				connection.Open();
				return command.CreateCommand(connection).ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Dispose();
				throw;
			}
		}
	}
}
