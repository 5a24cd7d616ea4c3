using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

// Outlook의 Folders에 의한 Feature에 대해 Wrapping한 Class
///     클래스 내부에서 활용하는 Outlook의 Feature에 대해서는 프로퍼티를 제공하지 않고 
///     Parent Class에서 get 프로퍼티에 의해 초기화될 수도 있기 때문에 해당 내용을 고려하여 활용합니다.
public class OutlookFolders : IDisposable
{
    #region 전역변수

    /// Outlook에서 활용하는 Folders COM 개체
    private Folders folders;

    /// Dispose 여부 플래그
    private bool disposed = false;
    #endregion

    #region 생성자
    /// 생성자
    public OutlookFolders(Folders folders)
    {
        this.folders = folders;
    }
    #endregion

    #region 소멸자
    /// 소멸자
    ~OutlookFolders()
    {
        Dispose(false);
    }
    #endregion

    #region Dispose
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion

    #region Methods

    #region Add

    /// 마이 메일 폴더에 폴더를 추가합니다.
    /// 추가할 폴더명
    /// 폴더 유형
    public SyncBatch AddFolder(string name, object type)
    {
        if (this.folders != null)
        {
            // The new folder's reference passes to the returned SyncBatch, and the caller disposes
            // that SyncBatch.
            MAPIFolder result = this.folders.Add(name, type);
            if (result != null)
            {
                return new SyncBatch(result);
            }
        }
        return null;
    }
    #endregion

    #region GetFolderByName
    /// The sub-folder of that name; throws when there is none, as the Folders collection does.
    public SyncBatch GetFolderByName(string name)
    {
        return this[name];
    }
    #endregion
    #endregion

    #region Private Methods
    protected virtual void Dispose(bool disposing)
    {
        if (!this.disposed)
        {
            try
            {
                if (this.folders != null)
                {
                    Marshal.ReleaseComObject(this.folders);
                    this.folders = null;
                }
            }
            catch
            {
                // 우선 무시하고 계속 진행한다.
            }
        }

        // The flag is set even when the release fails, so this never runs the release twice.
        this.disposed = true;
    }
    #endregion

    #region Properties

    #region Item
    /// <C#에서 인덱서 개념으로 사용한다>
    /// 반환할 폴더의 인덱스
    public SyncBatch this[object index]
    {
        get
        {
            if (this.folders != null)
            {
                // The index is either a 1-based position or a folder name, matching the Folders
                // collection.
                object folder = this.folders[index];
                // A MAPIFolder passes to the new SyncBatch, which releases it. Any other object is
                // released here so no reference is left behind.
                if (folder is MAPIFolder == true)
                {
                    return new SyncBatch((MAPIFolder)folder);
                }

                DateHelper.ReleaseObject(folder);
            }
            return null;
        }
    }
    #endregion

    #region Disposed
    public bool IsDisposed
    {
        get
        {
            return this.disposed;
        }
    }
    #endregion
    #endregion
}
