/*
 * Wraps a task data row, built from a DataRow, a DataRowView or another instance, and adds an
 * ordering by start and then end date plus a check of a moment against that date window. Both
 * methods treat a missing start or end date as an open side of the window.
 */
using System;
using System.Data;

public class TaskDataRow : ResourceAvailability, IComparable
{
	//++------------------------------------------------------------------++
	//|                                                                    |
	//||                                Ctor                              ||
	//|                                                                    |
	//++------------------------------------------------------------------++

	public TaskDataRow(DataRow xi) : base(xi) {}

	/// <summary>
	/// The cast picks the base constructor overload that copies from an existing
	/// ResourceAvailability rather than the DataRow one.
	/// </summary>
	public TaskDataRow(TaskDataRow xi) : base((ResourceAvailability) xi) {}

	public TaskDataRow(DataRowView xi) : base(xi.Row) {}

	//++------------------------------------------------------------------++
	//|                                                                    |
	//||                                Public Methods                    ||
	//|                                                                    |
	//++------------------------------------------------------------------++

	public int CompareTo(object other)
	{
		TaskDataRow otherTask = (TaskDataRow) other;
		int c = 0;

		if (HasStartDate)
		{
			if (otherTask.HasStartDate)
			{
				c = StartDate.CompareTo(otherTask.StartDate);
			}
			else
			{
				return 1;
			}
		}
		else
		{
			if (otherTask.HasStartDate)
			{
				c = -1;
			}
			else
			{
				c = 0;
			}
		}
		if (c == 0)
		{
			if (HasEndDate)
			{
				if (otherTask.HasEndDate)
				{
					c = EndDate.CompareTo(otherTask.EndDate);
				}
				else
				{
					c = -1;
				}
			}
			else
			{
				if (otherTask.HasEndDate)
				{
					c = 1;
				}
				else
				{
					c = 0;
				}
			}
		}
		return c;
	}

	/// <summary>
	/// Returns 0 inside the window, or a side marker whose sign flips with bind. For example, a
	/// moment before StartDate gives -1 with bind and 1 without. The start date is tested before
	/// the end date.
	/// </summary>
	public int CheckDateConstraint(DateTime when, bool bind)
	{
		if (HasStartDate && when < StartDate)
		{
			if (bind)
			{
				return -1;
			}
			return 1;
		}
		else if (HasEndDate && when > EndDate)
		{
			if (bind)
			{
				return 1;
			}
			return -1;
		}
		else
		{
			return 0;
		}
	}

	public virtual bool IsConstrained
	{
		get
		{
			return (HasEndDate);
		}
	}
}
