/*
 * Abstract entity base that gives subclasses an auto-incrementing integer primary key Id.
 */
using SQLite;

namespace RalroLix.Droid.Core
{
	public abstract class BusinessEntityBase : IBusinessEntity
	{
		public BusinessEntityBase ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
	}
}
