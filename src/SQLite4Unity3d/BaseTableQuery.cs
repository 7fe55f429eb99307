/*
 * Abstract base for table queries; the nested Ordering pairs a column name with an ascending or
 * descending sort direction.
 */
using System;
using System.Linq.Expressions;

using Sqlite3DatabaseHandle = System.IntPtr;
using Sqlite3Statement = System.IntPtr;

namespace SQLite4Unity3d 
{
	public abstract class BaseTableQuery
	{
		protected class Ordering
		{
			public string ColumnName { get; set; }
			public bool Ascending { get; set; }
		}
	}
		
}
