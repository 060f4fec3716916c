using System.Collections;
using System.Data;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Describes where the points of a series come from. Binding a source to a series
	/// is not available in the free version (see <see cref="Series.Source"/>).
	/// </summary>
	public class ChartDataSource
	{
		/// <summary>
		/// Each constructor sets only its own fields; the rest keep their defaults (null or false).
		/// </summary>
		private object m_source;
		private string m_fileName;
		private string m_schema;
		private bool m_flag;
		private string m_tableName;
		private string m_xField;
		/// <summary>
		/// The array is stored by reference, so later changes by the caller are seen here.
		/// </summary>
		private string[] m_yFields;
		private IEnumerable m_xValues;
		private IEnumerable m_yValues;

		/// <summary>
		/// Points from the columns of a data view.
		/// </summary>
		public ChartDataSource(DataView view, string xField, string[] yFields)
		{
			m_source = view;
			m_xField = xField;
			m_yFields = yFields;
		}

		/// <summary>
		/// Points from the columns of a data table.
		/// </summary>
		public ChartDataSource(DataTable table, string xField, string[] yFields)
		{
			m_source = table;
			m_xField = xField;
			m_yFields = yFields;
		}

		/// <summary>
		/// Points from the columns of a table of a data set.
		/// </summary>
		public ChartDataSource(DataSet dataSet, string tableName, string xField, string[] yFields)
		{
			m_source = dataSet;
			m_tableName = tableName;
			m_xField = xField;
			m_yFields = yFields;
		}

		/// <summary>
		/// Points from a table of an Access database or a sheet of an Excel workbook.
		/// </summary>
		public ChartDataSource(string fileName, string tableName, string xField, string[] yFields)
		{
			m_fileName = fileName;
			m_tableName = tableName;
			m_xField = xField;
			m_yFields = yFields;
		}

		/// <summary>
		/// Points from a table of an XML file.
		/// </summary>
		public ChartDataSource(string fileName, string schema, bool flag, string tableName, string xField, string[] yFields)
		{
			m_fileName = fileName;
			m_schema = schema;
			m_flag = flag;
			m_tableName = tableName;
			m_xField = xField;
			m_yFields = yFields;
		}

		/// <summary>
		/// Points from the keys (X) and values (Y) of a dictionary.
		/// </summary>
		public ChartDataSource(IDictionary values)
		{
			// Kept in m_source, as the view, table and data set are; no field names are used.
			m_source = values;
		}

		/// <summary>
		/// Points from two sequences of X and Y values.
		/// </summary>
		public ChartDataSource(IEnumerable xValues, IEnumerable yValues)
		{
			// The two sequences are not checked here for equal length.
			m_xValues = xValues;
			m_yValues = yValues;
		}
	}
}
