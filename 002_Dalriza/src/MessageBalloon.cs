using System;
using System.Collections;

using Dalriza;

/// <summary>
/// Tool tip like control that paints a list of text lines over its parent.
/// </summary>
public partial class MessageBalloon : System.Windows.Forms.UserControl
{
	private System.Drawing.Size		m_szAverageCharExtent;
	private System.ComponentModel.Container	components = null;
    private ArrayList m_arrText    = new ArrayList();
	private int				m_nMinWidth    = 25;
	private bool			m_fAutoSize    = true;
	private int				m_nWidthOffset = 0;

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="parentControl"></param>
	public MessageBalloon(System.Windows.Forms.Control parentControl)
	{
		InitializeComponent();

		Enabled = false;

		if(null != parentControl)
		{
			Parent = parentControl.TopLevelControl;
		}

		RecalcLayout();

		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
	}
                     
	/// <summary>
	/// Disposes the member variables.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose( bool disposing )
	{
		if(disposing && null != this.components)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Private function called by the constructor.
	/// </summary>
	private void InitializeComponent()
	{
        this.BackColor  = System.Drawing.SystemColors.Info;
        this.Enabled    = false;
        this.ForeColor  = System.Drawing.SystemColors.InfoText;
        this.Name       = StringDecoder.DecodeString("\u001E;.;\u000E3*");
        this.Size       = new System.Drawing.Size(8, 8);
	}

	/// <summary>
	/// Public function to add tool tip text as an arrayList item.
	/// </summary>
	/// <param name="strText"></param>
	public void AddLine(string strText)
	{
        m_arrText.Add(strText);
        RecalcLayout();
		Invalidate();
	}

	/// <summary>
	/// Public function to clear the control and add new tool tip text.
	/// </summary>
	/// <param name="strText"></param>
	public void SetText(string strText)
	{
		m_arrText.Clear();
		AddLine(strText);
	}

	/// <summary>
	/// Public function to replace the text line at the specified index.
	/// </summary>
	/// <param name="nItem"></param>
	/// <param name="strText"></param>
	public void SetLine(int nItem, string strText)
	{
		m_arrText[nItem] = strText;
		RecalcLayout();
		Invalidate();
	}

	/// <summary>
	/// Public function to clear the tool tip list.
	/// </summary>
	public void ClearLines()
	{
		m_arrText.Clear();
		RecalcLayout();
		Invalidate();
	}

	/// <summary>
	/// Public function to place the control at the point, kept inside the parent.
	/// </summary>
	/// <param name="pointScreenPoint"></param>
	public void PositionNear(System.Drawing.Point pointScreenPoint)
	{
		System.Drawing.Point pointClientPoint = (null != Parent) ? Parent.PointToClient(pointScreenPoint) : pointScreenPoint;
		int nPointAboveRight                  = pointClientPoint.X + Width;
		int nPointBelowBottom                 = pointClientPoint.Y + Height;

		if(null != Parent)
		{
			if(nPointAboveRight > Parent.ClientSize.Width - 4)
			{
				pointClientPoint.Offset(Parent.ClientSize.Width - nPointAboveRight - 4, 0);
			}
			if(nPointBelowBottom > Parent.ClientSize.Height - 4)
			{
				pointClientPoint.Offset(0, Parent.ClientSize.Height - nPointBelowBottom - 4);
			}

			if(pointClientPoint.X < 4)
			{
				pointClientPoint.Offset(4 - pointClientPoint.X, 0);
			}
			if(pointClientPoint.Y < 4)
			{
				pointClientPoint.Offset(0, 4 - pointClientPoint.Y);
			}
		} //if null != Parent
		
		Location = pointClientPoint;
	}

	/// <summary>
	/// Overriden Paint method.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		base.OnPaint(e);

		System.Drawing.Graphics gfx = e.Graphics;
		int nWidth                  = m_szAverageCharExtent.Width * m_nMinWidth;

		System.Drawing.RectangleF area = ClientRectangle;
        area.Offset(0, (float)((float)m_szAverageCharExtent.Height / (float)4));
		area.Height -= (float)((float)m_szAverageCharExtent.Height / (float)4);
		
		System.Drawing.Brush br = new System.Drawing.SolidBrush(ForeColor);
		foreach(string strText in m_arrText)
		{
            gfx.DrawString(strText, Font,
				br, area);
			System.Drawing.SizeF sz = gfx.MeasureString(strText, Font, nWidth);
			area.Offset(0, sz.Height);
			area.Height -= sz.Height;
		}

		System.Drawing.Pen	pn =  new System.Drawing.Pen(br);
		gfx.DrawRectangle(pn, RectangleHelper.GetBorderRectangle(ClientRectangle));
	}

	/// <summary>
	/// Overriden OnFontChanged function.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		RecalcLayout();
	}

	#region
	/// <summary>
	/// Read-Write property to specify the number of characters per text line.
	/// </summary>
	public int CharsPerLine
	{
		get
		{
			return m_nMinWidth;
		}
		set
		{
			m_nMinWidth = value;
		}
	}

	/// <summary>
	/// Read-Write property to specify the auto-adjust mode for this control.
	/// </summary>
	public bool AutoAdjust
	{
		get
		{
			return m_fAutoSize;
		}
		set
		{
			m_fAutoSize = value;
		}
	}

	/// <summary>
	/// Read-Only property to specify the average char size for this control.
	/// </summary>
	public System.Drawing.Size CellSize
	{
		get
		{
			return m_szAverageCharExtent;
		}
	}

	/// <summary>
	/// Read-Write property to specify the specific width offset for this control.
	/// </summary>
	public int ExtraOffset
	{
		get
		{
			return m_nWidthOffset;
		}
		set
		{
			m_nWidthOffset = value;
		}
	}
	#endregion
}
