// Stand-in for Borland Data Provider (Borland.Data.Provider): a command with its text, connection and
// parameters (positional '?' markers, as MySqlConnector takes them).
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Borland.Data.Common;

namespace Borland.Data.Provider
{
	public class BdpCommand : Component
	{
		public string CommandOptions;
		public string CommandText;
		public CommandType CommandType;
		public BdpConnection Connection;
		public short ParameterCount;
		public string SchemaName;
		public DbTransaction Transaction;
		public UpdateRowSource UpdatedRowSource;
		public readonly List<BdpParameter> Parameters = new List<BdpParameter>();
	}
}
