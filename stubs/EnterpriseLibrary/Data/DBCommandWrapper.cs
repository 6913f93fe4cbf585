// Stand-in for Enterprise Library 1.x Data: DBCommandWrapper keeps the parameters of a stored procedure call in
// SQL Server's terms and hands them on to the MariaDB procedure of that name: '@Name' is the procedure's parameter
// Name, a ReturnValue (SQL Server's RETURN) is an OUT parameter, a parameter that the procedure lacks is left out
// and one that the caller leaves out is NULL (SQL Server's parameter defaults).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public class DBCommandWrapper
	{
		static readonly Hashtable procedureParameters = new Hashtable();

		readonly string procedureName;
		readonly ArrayList parameters = new ArrayList();
		readonly Hashtable sent = new Hashtable(StringComparer.OrdinalIgnoreCase);
		int commandTimeout = 30;

		internal DBCommandWrapper(string procedureName)
		{
			this.procedureName = procedureName;
		}

		public int CommandTimeout
		{
			get { return commandTimeout; }
			set { commandTimeout = value; }
		}

		public void AddParameter(string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
		{
			MySqlParameter parameter = new MySqlParameter(name.TrimStart('@'), Plain(value));
			parameter.DbType = dbType;
			parameter.Direction = direction;
			parameter.SourceColumn = sourceColumn;
			parameters.Add(parameter);
		}

		public object GetParameterValue(string name)
		{
			MySqlParameter parameter = (MySqlParameter)sent[name.TrimStart('@')];
			return parameter == null ? DBNull.Value : parameter.Value;
		}

		/// <summary>The call of the procedure with the parameters it declares, in its order.</summary>
		internal MySqlCommand CreateCommand(MySqlConnection connection)
		{
			MySqlCommand command = new MySqlCommand(procedureName, connection);
			command.CommandType = CommandType.StoredProcedure;
			command.CommandTimeout = commandTimeout;
			sent.Clear();
			foreach (string[] declared in Declared(connection))
			{
				MySqlParameter parameter = null;
				foreach (MySqlParameter given in parameters)
					if (string.Compare(given.ParameterName, declared[0], StringComparison.OrdinalIgnoreCase) == 0)
						parameter = given;
				if (parameter == null)
					parameter = new MySqlParameter(declared[0], DBNull.Value);
				parameter.ParameterName = declared[0];
				parameter.Direction = declared[1] == "OUT" ? ParameterDirection.Output
					: declared[1] == "INOUT" ? ParameterDirection.InputOutput : ParameterDirection.Input;
				command.Parameters.Add(parameter);
				sent[declared[0]] = parameter;
			}
			return command;
		}

		/// <summary>Name and mode of each parameter of the procedure, read once.</summary>
		ArrayList Declared(MySqlConnection connection)
		{
			string key = connection.Database + "." + procedureName;
			lock (procedureParameters)
			{
				ArrayList list = (ArrayList)procedureParameters[key];
				if (list != null)
					return list;
				list = new ArrayList();
				using (MySqlCommand query = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
					"WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", connection))
				{
					query.Parameters.AddWithValue("@name", procedureName);
					using (MySqlDataReader reader = query.ExecuteReader())
						while (reader.Read())
							list.Add(new string[] { reader.GetString(0), reader.GetString(1) });
				}
				procedureParameters[key] = list;
				return list;
			}
		}

		static object Plain(object value)
		{
			INullable sqlValue = value as INullable;
			if (sqlValue != null)
				return sqlValue.IsNull ? DBNull.Value : value.GetType().GetProperty("Value").GetValue(value, null);
			return value ?? DBNull.Value;
		}
	}
}
