// Stand-in for SQLiteNetExtensions: the models only mark their foreign keys; nothing reads them at run time.
using System;

namespace SQLiteNetExtensions.Attributes
{
	[AttributeUsage (AttributeTargets.Property)]
	public class ForeignKeyAttribute : Attribute
	{
		public ForeignKeyAttribute (Type foreignType) { }
	}
}
