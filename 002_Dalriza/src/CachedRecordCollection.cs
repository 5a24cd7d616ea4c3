/*
 * Keeps a lazily loaded list of records that the subclass's criteria select from its table, and
 * answers every count, index and enumeration from that list. CheckCache is the gate: it drops the
 * list when the table's revision has moved or any cached record reports IsValid false, then
 * reloads it through GetRecords. Adding and removing go through the subclass's AssociateRecord and
 * BreakAssociation and only mark the cache stale, so the next read reloads the list instead of
 * editing it in place.
 */
using System;
using System.Collections;

using Dalriza.Record;

/// <summary>
/// Base class for all RECORD collection classes.
/// </summary>
public abstract class CachedRecordCollection : ICollection
{
    /// <summary>
    /// Null after every invalidation and filled only by GetRecords, so readers call CheckCache
    /// first and still allow for a null list.
    /// </summary>
    protected ArrayList     cachedRecords;

    public CachedRecordCollection()
    {
        cacheValid = false;

    }
	
	public virtual RecordSelectCriteria GetSelectCriteria()
	{
		return null;
	}
	
	public virtual IRecordTable GetTable()
	{
		return null;
	}
	
	/// <summary>
	/// The revision check runs first, so a table changed elsewhere forces a reload even when every
	/// cached record is still valid; one invalid record discards the whole list.
	/// </summary>
	public virtual void CheckCache()
	{
		VerifyTableRevision();

		if ( this.cacheValid && cachedRecords != null )
		{
			foreach ( GridRecord record in cachedRecords )
			{
				if ( !record.IsValid )
				{
					this.InvalidateCache();
					break;
				}
			}
		}
	
		if ( !cacheValid )
		{
			cacheRevision = GetRecords();

			cacheValid = true;
		}
	}
	
	/// <summary>
	/// Returns a copy, which the next reload does not empty the way it empties the list returned by
	/// CachedRecords.
	/// </summary>
	public ArrayList GetCachedRecords()
	{
		CheckCache();

		if ( cachedRecords != null )
		{
			return new ArrayList( cachedRecords );
		}
		else
		{
			return new ArrayList( 0 );
		}
	}
	/// <summary>
	/// Matching uses aRecord's Matches rather than reference equality, and the first match in
	/// cached order wins.
	/// </summary>
	public int IndexOfRecord( GridRecord aRecord )
	{
		CheckCache();
	
		int		index = 0;

		if ( cachedRecords != null )
		{
			foreach ( GridRecord record in cachedRecords )
			{
				if ( aRecord.Matches( record ) )
				{
					return index;
				}

				index++;
			}
		}

		return -1;
	}

	/// <summary>
	/// There is no CheckCache here: the record goes to the subclass, and the whole list is reloaded
	/// on the next access.
	/// </summary>
	public void AddRecord( GridRecord aRecord )
	{
        this.AssociateRecord( aRecord );
        
        this.InvalidateCache();
	}

	/// <summary>
	/// Removes at most the first match; the loop must stop because InvalidateCache has just nulled
	/// the list it walks.
	/// </summary>
	public void RemoveRecord( GridRecord aRecord )
	{
		this.CheckCache();
	    
		if ( cachedRecords != null )
		{
			foreach ( GridRecord record in cachedRecords )
			{
				if ( aRecord.Matches( record ) )
				{
			        this.BreakAssociation( record );
                    this.InvalidateCache();
	                break;
				}
			}
		}
	}

    public virtual void RemoveAt( int anIndex )
    {
		CheckCache();

		if ( cachedRecords != null )
		{
			GridRecord record = ( GridRecord )cachedRecords[anIndex];
			this.BreakAssociation( record );
            this.InvalidateCache();
	    }
	    else
	    {
		    throw new System.ArgumentException( ArgExceptStrings.GetString("NOT_FOUND"), StringDecoder.DecodeString( "34>?\"" ) );
	    }
    }

	public bool ContainsRecord( GridRecord aRecord )
	{
		return this.IndexOfRecord( aRecord ) >= 0;
	}

	public virtual void Clear()
	{
		CheckCache();
	
		if ( cachedRecords != null )
		{
			// The loop walks a copy, so it does not depend on the cached list while each
			// BreakAssociation runs.
			object[]		objs = new object[cachedRecords.Count];
			cachedRecords.CopyTo( objs );
		
			foreach ( GridRecord record in objs )
			{
				this.BreakAssociation( record );
			}
		}
	
		this.InvalidateCache();
	}

	public bool IsSynchronized
	{
		get
		{
			return false;
		}
	}

	public int Count
	{
		get
		{
			CheckCache();

			if ( cachedRecords != null )
			{
				return cachedRecords.Count;
			}
			else
			{
				return 0;
			}
		}
	}


    public virtual void CopyTo(Array array, int index)
    {
		CheckCache();
		
        if ( cachedRecords != null )
        {
            foreach( GridRecord o in cachedRecords )
            {
                array.SetValue( o, index++ );
            }
        }
    }
    
    public virtual IEnumerator GetEnumerator()
    {
		CheckCache();

        if ( cachedRecords != null )
        {
            return cachedRecords.GetEnumerator();
        }
        return RecordCollectionEmptyEnumerator;
    }
    
    private static EmptyEnumerator RecordCollectionEmptyEnumerator = new EmptyEnumerator();
    
    /// <summary>
    /// Bypasses the cache: the caller's criteria and this collection's own are merged into one
    /// criteria object and run straight against the table.
    /// </summary>
    public ArrayList SelectRecords( RecordSelectCriteria aSelectCriteria )
    {
        //  Build selectCriteria
        RecordSelectCriteria  selectCriteria = new RecordSelectCriteria(true);
        
        selectCriteria.AddCriteria( aSelectCriteria );

		//  Merge select criteria
		selectCriteria.AddCriteria( this.GetSelectCriteria() );

        ArrayList records = this.GetTable().SelectBase( selectCriteria );
        return records;
    }

    // The record classes select from their collections and look records up under these names too.
    public ArrayList Select( RecordSelectCriteria aSelectCriteria ) { return SelectRecords( aSelectCriteria ); }
    public ArrayList SelectBase( RecordSelectCriteria aSelectCriteria ) { return SelectRecords( aSelectCriteria ); }
    public int IndexOf( GridRecord aRecord ) { return IndexOfRecord( aRecord ); }

	public object SyncRoot
	{
		get
		{
			return null;
		}

	}		

	public long TableRevision
	{
		get
		{
			return cacheRevision;
		}
	}
	
	/// <summary>
	/// Example: a cache taken at revision 5 while the table reports 6 is invalidated and false is
	/// returned; with no valid cache it returns false without asking the table.
	/// </summary>
	public virtual bool VerifyTableRevision()
	{
		//  Force cache refresh
		if ( this.cacheValid && ( this.GetTable().TableRevision != cacheRevision ) )
		{
			this.InvalidateCache();
			return false;
		}
		
		return this.cacheValid;
	}


	protected long		cacheRevision			= 0;
	protected bool		cacheValid				= false;

	public virtual bool CacheValid
	{
		get
		{
			return cacheValid;
		}

		set
		{
			cacheValid = value;
		}
	}
	
	/// <summary>
	/// Returns the live cached list, not a copy; GetRecords clears it on the next reload.
	/// </summary>
	public virtual ArrayList CachedRecords
	{
		get
		{
	        this.CheckCache();
	    
			return cachedRecords;
		}
	}

	public GridRecord this [int anIndex]
	{
		get
		{
            CheckCache();
    
            // Only an empty cache becomes ArgumentException; a bad index on a non-empty list
            // throws from ArrayList itself.
            if ( this.Count > 0 )
            {
		        return ( GridRecord )cachedRecords[anIndex];
		    }
		    else
		    {
		        throw new System.ArgumentException( ArgExceptStrings.GetString("NOT_FOUND"), StringDecoder.DecodeString( "34>?\"" ) );
		    }
		}
	}

    protected abstract void BreakAssociation( GridRecord aRecord );
    protected abstract void AssociateRecord( GridRecord aRecord );

	protected virtual void InvalidateCache()
	{
		this.cacheValid = false;
		cachedRecords = null;
	}

	/// <summary>
	/// The old list is emptied before replacement, and the revision is read from the table after
	/// the select, so VerifyTableRevision compares against the data just loaded.
	/// </summary>
	protected virtual long GetRecords()
	{
		IRecordTable   table = this.GetTable();
		
		ArrayList records = table.SelectBase( this.GetSelectCriteria() );
	
		if ( cachedRecords != null )
		{
			cachedRecords.Clear();
			cachedRecords = null;
		}
		
		cachedRecords = records;					
		cacheRevision = table.TableRevision;
		
		return cacheRevision;
	}
	
	public class EmptyEnumerator : IEnumerator
	{
		public void Reset()
		{
		}
		
	    public object Current
	    {
	        get
	        {
	            return null;
	        }
		}
	    
	    public bool MoveNext()
	    {
			return false;
		}
	    
	}
}
