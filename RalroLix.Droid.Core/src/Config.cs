/*
 * Key/value setting row; Key is indexed for lookups but not unique.
 */
using SQLite;

namespace RalroLix.Droid.Core
{
	public class Config : IBusinessEntity
	{
		public Config ()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int Id {get;set;}

		[Indexed]
		public string Key {get;set;}

		public string Value {get;set;}
	}
}
