/*
 * ReviewItem is a FileItem record. When first made it gets a creation date of today and a review
 * date six months later, and its copies take the current time as their creation date. Categories
 * and Keywords pass through KeywordFilter.Normalize on every write. As an information form host it
 * opens in form 210 but is not shown in the main form.
 */
using System;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve.EFL;

[ColumnName("Title")]
public class ReviewItem : FileItem, IInformationFormHost
{
	#region Local Class Definitions

	public class ReviewItemDescriptor : FileItem.ExtendedItemSchema
	{
	}

	#endregion

	#region Constructors

	public ReviewItem( PlannerDatabase epoingDatabaseBase ) : base( epoingDatabaseBase )
	{
		ConstructorInit( );
	}

	public ReviewItem( ReviewItem paoriginal ) : base( (FileItem)paoriginal )
	{
		ConstructorInit( );
	}

	public ReviewItem( DataRow paoingDataRow )
		: base( paoingDataRow )
	{
	}

	/// <summary>
	/// The review date is filled only when the creation date was unset too. AddMonths moves a day
	/// the target month lacks to that month's last day. The DataRow constructor never calls this
	/// method.
	/// </summary>
	private void ConstructorInit( )
	{
		if( !HasCreationDate )
		{
			CreationDate = DateTime.Today;

			if( !HasReviewDate )
				ReviewDate = DateTime.Today.AddMonths( 6 );
		}
	}

	#endregion

	#region Properties

	public bool CanDisplayInMainForm
	{
		get
		{
			return false;
		}
	}

	public int FindDisplayViewContainerId
	{
		get
		{
			return 11;
		}
	}

	public bool CanOpenInformationForm
	{
		get
		{
			return true;
		}
	}

	public void GetInformationFormDetails( out object oid, out int oformId, out Type oformType )
	{
		oid = RecordId;
		oformId = 210;
		oformType = typeof( RecordEditForm );
	}

	#endregion

	#region Methods

	public override RecordBase CopyShallow()
	{
		RecordBase result = base.CopyShallow( );

		ReviewItem reviewItem = result as ReviewItem;
		if( reviewItem != null )
			reviewItem.CreationDate = DateTime.Now;

		return result;
	}

	public override string Categories
	{
		get
		{
			return base.Categories;
		}
		set
		{
			base.Categories = KeywordFilter.Normalize(value);
		}
	}
	public override string Keywords
	{
		get
		{
			return base.Keywords;
		}
		set
		{
			base.Keywords = KeywordFilter.Normalize(value);
		}
	}
	#endregion
}
