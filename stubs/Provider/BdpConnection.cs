// Stand-in for Borland Data Provider (Borland.Data.Provider): a connection to the InterBase database that
// ConnectionString names, here MariaDB reached through MySqlConnector. From "database=host:path\NAME.gdb" it
// takes the server host and the database NAME; username and password are the account.
using System;
using System.ComponentModel;
using System.IO;
using MySqlConnector;

namespace Borland.Data.Provider
{
	public class BdpConnection : Component
	{
		public string ConnectionString;
		public string ConnectionOptions;

		internal MySqlConnection CreateConnection()
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
			foreach (string pair in ConnectionString.Split(';'))
			{
				int eq = pair.IndexOf('=');
				if (eq < 0)
					continue;
				string key = pair.Substring(0, eq).Trim().ToLowerInvariant();
				string value = pair.Substring(eq + 1).Trim();
				if (key == "database")
				{
					int colon = value.IndexOf(':');
					if (colon > 1)
					{
						builder.Server = value.Substring(0, colon);
						value = value.Substring(colon + 1);
					}
					builder.Database = Path.GetFileNameWithoutExtension(value.Replace('\\', '/'));
				}
				else if (key == "username")
					builder.UserID = value;
				else if (key == "password")
					builder.Password = value;
			}
			if (string.IsNullOrEmpty(builder.Server))
				builder.Server = "localhost";
			return new MySqlConnection(builder.ConnectionString);
		}
	}
}
