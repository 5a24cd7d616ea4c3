/*
 * Category is the concrete record for the result-area categories table. It adds only a
 * DefaultResourceId accessor to CategoryBase and forwards each constructor to its base.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Dalriza.Record;

public  class Category : CategoryBase
{
	public class CategoryPlaceholderChild:CategoryBase.CategoryPlaceholder
	{
	}
	/// <summary>
	/// Reads through the base property, so a DBNull column comes back as Guid.Empty.
	/// </summary>
	public System.Guid GetDefaultResourceId()
	{
		return DefaultResourceId;
	}
	public Category(PlannerDatabase database): base(database)
	{
		this.InitializeDefaults();
	}
	public Category(Category source): base(source)
	{
		this.InitializeDefaults();
	}
	public Category(DataRowView rowView): base(rowView)
	{
		this.InitializeDefaults();
	}
	public Category(DataRow row): base(row)
	{
	}
	private void InitializeDefaults()
	{
	}
}
