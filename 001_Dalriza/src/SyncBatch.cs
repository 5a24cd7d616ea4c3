using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

// Outlook에 Folder에 해당하는 형식
///     클래스 내부에서 활용하는 Outlook의 Feature에 대해서는 프로퍼티를 제공하지 않고 
///     Parent Class에서 get 프로퍼티에 의해 초기화될 수도 있기 때문에 해당 내용을 고려하여 활용합니다.
public class SyncBatch : IDisposable
{
    /// Outlook.MAPIFolder 형식 클래스의 COM 개체입니다.
    private MAPIFolder mapiFolder = null;

    /// 클래스 해제 여부 플래그
    private bool disposed = false;

    public SyncBatch(MAPIFolder folder)
    {
        this.mapiFolder = folder;
    }

    #region 소멸자
    /// 소멸자
    ~SyncBatch()
    {
        Dispose(false);
    }
    #endregion

	#region Dispose
	/// 사용하는 모든 리소스 정리
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion

    #region Add 메서드
    public object AddItem(OlItemType itemType)
    {
        if (this.mapiFolder != null)
        {
            // The collection is held in a local so the finally block can release it even when Add
            // throws. The returned item is not released here and belongs to the caller.
            Items items = this.mapiFolder.Items;
            try
            {
                return items.Add(itemType);
            }
            finally
            {
                DateHelper.ReleaseObject(items);
            }
        }
        return null;
    }
    #endregion

    #region Dispose
    /// Dispose홈에서 호출하는 실제 Dispose 함수이다.
    protected virtual void Dispose(bool disposing)
    {
        if (!this.disposed)
        {
            try
            {
                if (this.mapiFolder != null)
                {
                    Marshal.ReleaseComObject(this.mapiFolder);
                    this.mapiFolder = null;
                }
            }
            catch
            {
            }
        }
        // The flag is set even when the release throws, so later calls to Dispose do nothing.
        this.disposed = true;
    }
    #endregion

    #region Properties

    #region StoreID
    /// MAPIFolder 클래스의 StoreID 속성의 값
    public string StoreID
    {
        get
        {
            if (this.mapiFolder == null)
            {
                // This also covers the state after Dispose, when the folder field is null.
                return string.Empty;
            }
            return this.mapiFolder.StoreID;
        }
    }
    #endregion

    #region Disposed
    /// 해제 여부 플래그 값
    public bool Disposed
    {
        get
        {
            return this.disposed;
        }
    }
    #endregion

    #region Folders
    ///  개체의 Folders 컬렉션을 나타냅니다.
    public OutlookFolders Folders
    {
        get
        {
            if (this.mapiFolder != null)
            {
                // Each read wraps a freshly fetched collection in a new wrapper, which the caller
                // disposes.
                return new OutlookFolders(this.mapiFolder.Folders);
            }
            return null;
        }
    }
    #endregion

    #region Items
    /// 폴더에 저장된 품목을 나타냅니다.
    public OutlookItems Items
    {
        get
        {
            if (this.mapiFolder != null)
            {
                // Each read returns a new wrapper that the caller disposes. Filter or sort results
                // do not carry over between reads.
                return new OutlookItems(this.mapiFolder.Items);
            }
            return null;
        }
    }
    #endregion

    #region MAPIFolder
    public MAPIFolder MAPIFolderInstance
    {
        get
        {
            // This is the wrapped object itself, still owned by this instance, and null after
            // Dispose.
            return this.mapiFolder;
        }
    }
    #endregion

    #region Folder, GetFolders, GetItems, StoreId
    /// The wrapped folder (MAPIFolderInstance).
    public MAPIFolder Folder
    {
        get { return this.mapiFolder; }
    }

    /// The sub-folders, in a new wrapper that the caller disposes (Folders).
    public OutlookFolders GetFolders()
    {
        return this.Folders;
    }

    /// The items, in a new wrapper that the caller disposes (Items).
    public OutlookItems GetItems()
    {
        return this.Items;
    }

    /// The id of the folder's store (StoreID).
    public string StoreId
    {
        get { return this.StoreID; }
    }
    #endregion

    #endregion

}
