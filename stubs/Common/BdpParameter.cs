// Stand-in for Borland Data Provider (Borland.Data.Common): a command parameter, as the page declares it.
using System.Data;

namespace Borland.Data.Common
{
	public enum BdpType
	{
		Unknown,
		String,
		Int16,
		Int32,
		Float,
		Date
	}

	public class BdpParameter
	{
		public string ParameterName;
		public BdpType BdpType;
		public ParameterDirection Direction;
		public string SourceColumn;
		public DataRowVersion SourceVersion;
		public object Value;

		/// <summary>
		/// This stub drops bdpSubType, size, isNullable, precision, scale and maxPrecision, which
		/// the library's BdpParameter keeps.
		/// </summary>
		public BdpParameter(string parameterName, BdpType bdpType, BdpType bdpSubType, int size, ParameterDirection direction,
			bool isNullable, byte precision, byte scale, int maxPrecision, string sourceColumn, DataRowVersion sourceVersion, object value)
		{
			ParameterName = parameterName;
			BdpType = bdpType;
			Direction = direction;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			Value = value;
		}
	}
}
