using System;
using System.Collections;
using Microsoft.Office.Interop.Outlook;

///     클래스 내부에서 활용하는 Outlook의 Feature에 대해서는 프로퍼티를 제공하지 않고 
///     Parent Class에서 get 프로퍼티에 의해 초기화될 수도 있기 때문에 해당 내용을 고려하여 활용합니다.
public class OutlookItems : IDisposable, IEnumerable
{
    #region 전역변수

    /// Outlook의 Items 클래스 형식의 개체
    private Items items;

    /// Dispose 여부 플래그
    private bool disposed = false;
    #endregion

    #region 생성자
    /// 생성자
    public OutlookItems(Items items)
    {
        this.items = items;
    }
    #endregion

    #region 소멸자
    /// 소멸자
    ~OutlookItems()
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
    /// 조건절에 해당하는 Items를 반환한다.
    public OutlookItems Filter(string condition)
    {
        if (this.items != null)
        {
            // Restrict returns a separate collection, so this one stays unfiltered. The new
            // wrapper owns the result and releases it on dispose.
            Items restrictResult = this.items.Restrict(condition);
            if (restrictResult != null)
            {
                return new OutlookItems(restrictResult);
            }
        }
        return null;
    }

    /// 지정한 속성으로 Items를 정렬한다.
    public void Sort2(string property, bool descending)
    {
        if (this.items != null)
        {
            // This reorders this collection in place, and the order applies to later enumeration
            // through the same wrapper.
            this.items.Sort(property, descending);
        }
    }
    #endregion

    #region foreach 사용을 위한 함수

    #region GetEnumerator
    public IEnumerator GetEnumerator()
    {
        if (this.items != null)
        {
            // After Dispose the items field is null, and this returns null instead of an
            // enumerator.
            return ((IEnumerable)this.items).GetEnumerator();
        }
        return null;
    }
    #endregion

    #endregion


    #region Properties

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

    #region Private Methods
    protected virtual void Dispose(bool disposing)
    {
        if (this.disposed == false)
        {
            try
            {
                if (this.items != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.items);
                    this.items = null;
                }
            }
            catch
            {
                // 우선 무시하고 계속 진행한다.
            }
        }

        // The flag is set even if the release threw, so a second call never releases the object
        // again.
        this.disposed = true;
    }
    #endregion
}
