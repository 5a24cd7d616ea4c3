/*
 * Implements wizard pages that each pair a result-area combo with a record grid. In
 * InitializeControls a page binds its grid to a collection and a record view, fills the combo and
 * registers its non-modify controls. WishesFormBase also adds a question panel, and each of its
 * four subclasses sets QuestionManager, WishesGridTitle and WishCollection before the shared setup
 * runs. When the selected result area changes, a page refreshes its grid, shows the area's
 * description and reselects the combo. The suppressFilter flag keeps that reselection from feeding
 * back into FilterOnResultAreaId. The two priority grid pages report each wish's Priority for cell
 * appearance.
 */
using System;
using System.Windows.Forms;

public partial class WishesFormBase : ResultAreaForm.ResultAreaPage
{
  private GoalReviewSource questionManager;
  private bool suppressFilter;
  private string wishesGridTitle;

  public WishesFormBase()
  {
    // ownedComponents stays null on this path, so the Dispose guard skips it.
    ownedComponents = null;
    suppressFilter = false;
    InitializeComponent();
  }

  protected override void InitializeControls()
  {
    base.InitializeControls();

    // WishesGridTitle is prefixed to the grid's text, caption and sub-caption. With the title "A "
    // and the caption "List", the caption becomes "A List". A null title adds nothing, because
    // string concatenation treats null as empty.
    wishGrid.Text = WishesGridTitle + wishGrid.Text;

    wishGrid.SetCaption(WishesGridTitle + wishGrid.GetCaption());
    wishGrid.SetSubCaption(WishesGridTitle + wishGrid.GetSubCaption());

    RegisterRecordGrid(wishGrid);
    // The base WishCollection returns null, so each subclass overrides it to supply the rows.
    wishGrid.SetRecordCollection(WishCollection);
    wishGrid.SetRecordView(GetDocument().GetRecordView((long) Dalriza.Achieve.Model.DocumentViews.WishBrainstormingWishList));

    FillResultAreas(resultList);

    GetRecordTypeCode().RegisterNonModifyControl(resultList);
    GetRecordTypeCode().RegisterNonModifyControl(descriptionLabel);
    GetRecordTypeCode().RegisterNonModifyControl(questionControl);

    // Subclasses assign QuestionManager before calling this method; otherwise the field is still
    // null here.
    RegisterQuestionManager(QuestionManager, questionControl, null, null);
  }

  protected override void SaveData()
  {
    base.SaveData();

    // The grid's pending values are pushed after the base save.
    wishGrid.UpdateData();
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData())
    {
      return false;
    }

    return true;
  }

  protected override void SelectedResultAreaChanged()
  {
    // Resets the item position and reloads the grid before the combo is touched, so the page shows
    // the new area's rows.
    CurrentItemNumber = 0;
    wishGrid.Store().Refresh();

    // When no result area is selected, the description keeps its previous text.
    if (GetRecordTypeCode().GetSelectedResultArea() != null)
    {
      descriptionLabel.Text = GetRecordTypeCode().GetSelectedResultArea().Description;
    }

    // SelectMatchingItem raises SelectedValueChanged. This flag makes
    // ResultList_SelectedValueChanged return early, so the reselection does not call
    // FilterOnResultAreaId again, and finally clears the flag even if the selection throws.
    suppressFilter = true;

    try
    {
      resultList.SelectMatchingItem(GetRecordTypeCode().GetResultAreaId(), 0);
    }
    finally
    {
      suppressFilter = false;
    }

    UpdateItemInfo();
  }

  protected override void Dispose(bool on)
  {
    if (on && ownedComponents != null)
    {
      ownedComponents.Dispose();
    }

    base.Dispose(on);
  }

  /// <summary>
  /// Virtual wrapper over questionManager, read by InitializeControls when it registers the
  /// question panel.
  /// </summary>
  protected virtual GoalReviewSource QuestionManager
  {
    get
    {
      return questionManager;
    }
    set
    {
      questionManager = value;
    }
  }

  protected virtual WishCollection WishCollection
  {
    get
    {
      return null;
    }
  }

  protected virtual string WishesGridTitle
  {
    get
    {
      return wishesGridTitle;
    }
    set
    {
      wishesGridTitle = value;
    }
  }

  private void ResultList_SelectedValueChanged(object senderValue, System.EventArgs eValue)
  {
    // Returns without filtering while any of the three flags is true, and a null selection is
    // ignored.
    if (InitializingComplete || Saving || suppressFilter)
    {
      return;
    }

    if (resultList.SelectedItemValue != null)
    {
      GetRecordTypeCode().FilterOnResultAreaId(resultList.SelectedItemValue);
    }
  }
}

public class WishesPrimaryForm : WishesFormBase
{
  public WishesPrimaryForm()
  {
  }

  protected override void InitializeControls()
  {
    // Both values must be set before base.InitializeControls, which reads them.
    QuestionManager = GetRecordTypeCode().GetFourthItemGroup();

    WishesGridTitle = TextFormatter.Format("Reason", "Wishes");

    base.InitializeControls();
  }

  protected override WishCollection WishCollection
  {
    get
    {
      return GetRecordTypeCode().GetDontWantAndDontHaveFilter();
    }
  }
}

public class WishesSecondaryForm : WishesFormBase
{
  public WishesSecondaryForm()
  {
  }

  protected override void InitializeControls()
  {
    // Same order as the other subclasses: the question group and the title are set first.
    QuestionManager = GetRecordTypeCode().GetSecondItemGroup();

    WishesGridTitle = TextFormatter.Format("Outcome", "Wishes");

    base.InitializeControls();
  }

  protected override WishCollection WishCollection
  {
    get
    {
      return GetRecordTypeCode().HasMasterForm();
    }
  }
}

public partial class ResultGridForm : ResultAreaForm.ResultAreaPage
{
  private bool suppressFilter;

  public ResultGridForm()
  {
    ownedComponents = null;

    suppressFilter = false;

    InitializeComponent();
  }

  /// <summary>
  /// Unlike WishesFormBase, this page has no question panel. It binds the collection from
  /// GetQuinaryFilter to a priority list view.
  /// </summary>
  protected override void InitializeControls()
  {
    base.InitializeControls();

    RegisterRecordGrid(resultGrid, true);
    resultGrid.SetRecordCollection(GetRecordTypeCode().GetQuinaryFilter());
    resultGrid.SetRecordView(GetDocument().GetRecordView((long) Dalriza.Achieve.Model.DocumentViews.WishBrainstormingPriorityList));

    FillResultAreas(resultList);

    GetRecordTypeCode().RegisterNonModifyControl(resultList);
    GetRecordTypeCode().RegisterNonModifyControl(descriptionLabel);
  }

  protected override void SaveData()
  {
    base.SaveData();

    resultGrid.UpdateData();
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData())
    {
      return false;
    }

    return true;
  }

  protected override void GetRecordCellAppearancePriorityInfo(RecordBase record, long columnIndex, ref int priority, ref bool indeterminatePriority, ref bool lowestPriority, ref bool highestPriority)
  {
    // Only ResultAreaWish records get a priority. Other records leave every ref argument as the
    // caller passed it, and lowestPriority and highestPriority are never changed here.
    var wish = record as ResultAreaWish;

    if (wish != null)
    {
      priority = wish.Priority;
      indeterminatePriority = false;
    }
  }

  protected override void SelectedResultAreaChanged()
  {
    CurrentItemNumber = 0;
    resultGrid.Store().Refresh();

    if (GetRecordTypeCode().GetSelectedResultArea() != null)
    {
      descriptionLabel.Text = GetRecordTypeCode().GetSelectedResultArea().Description;
    }

    // Same guard as in WishesFormBase, but this page does not call UpdateItemInfo afterwards.
    suppressFilter = true;

    try
    {
      resultList.SelectMatchingItem(GetRecordTypeCode().GetResultAreaId(), 0);
    }
    finally
    {
      suppressFilter = false;
    }
  }

  protected override void Dispose(bool on)
  {
    if (on && ownedComponents != null)
    {
      ownedComponents.Dispose();
    }

    base.Dispose(on);
  }

  private void ResultList_SelectedValueChanged(object senderValue, System.EventArgs eValue)
  {
    if (InitializingComplete || Saving || suppressFilter)
    {
      return;
    }

    if (resultList.SelectedItemValue != null)
    {
      GetRecordTypeCode().FilterOnResultAreaId(resultList.SelectedItemValue);
    }
  }
}

public partial class ResultGridSecondaryForm : ResultAreaForm.ResultAreaPage
{
  private bool suppressFilter;

  public ResultGridSecondaryForm()
  {
    ownedComponents = null;

    suppressFilter = false;

    InitializeComponent();
  }

  protected override void InitializeControls()
  {
    base.InitializeControls();

    RegisterRecordGrid(resultGrid, true);
    // Same setup as ResultGridForm, but bound to GetSenaryFilter and a ranking view.
    resultGrid.SetRecordCollection(GetRecordTypeCode().GetSenaryFilter());
    resultGrid.SetRecordView(GetDocument().GetRecordView((long) Dalriza.Achieve.Model.DocumentViews.WishBrainstormingPriorityRanking));

    FillResultAreas(resultList);

    GetRecordTypeCode().RegisterNonModifyControl(resultList);
    GetRecordTypeCode().RegisterNonModifyControl(descriptionLabel);
  }

  protected override void SaveData()
  {
    base.SaveData();

    resultGrid.UpdateData();
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData())
    {
      return false;
    }

    return true;
  }

  protected override void GetRecordCellAppearancePriorityInfo(RecordBase record, long columnIndex, ref int priority, ref bool indeterminatePriority, ref bool lowestPriority, ref bool highestPriority)
  {
    // Mirrors ResultGridForm: a wish's Priority is reported and marked as determinate.
    var wish = record as ResultAreaWish;

    if (wish != null)
    {
      priority = wish.Priority;
      indeterminatePriority = false;
    }
  }

  protected override void SelectedResultAreaChanged()
  {
    CurrentItemNumber = 0;
    resultGrid.Store().Refresh();

    if (GetRecordTypeCode().GetSelectedResultArea() != null)
    {
      descriptionLabel.Text = GetRecordTypeCode().GetSelectedResultArea().Description;
    }

    suppressFilter = true;

    try
    {
      resultList.SelectMatchingItem(GetRecordTypeCode().GetResultAreaId(), 0);
    }
    finally
    {
      suppressFilter = false;
    }
  }

  protected override void Dispose(bool on)
  {
    if (on && ownedComponents != null)
    {
      ownedComponents.Dispose();
    }

    base.Dispose(on);
  }

  private void ResultList_SelectedValueChanged(object senderValue, System.EventArgs eValue)
  {
    // Same early return as the other pages' handlers.
    if (InitializingComplete || Saving || suppressFilter)
    {
      return;
    }

    if (resultList.SelectedItemValue != null)
    {
      GetRecordTypeCode().FilterOnResultAreaId(resultList.SelectedItemValue);
    }
  }
}

public class WishesTertiaryForm : WishesFormBase
{
  public WishesTertiaryForm()
  {
  }

  protected override void InitializeControls()
  {
    // The collection comes from calling GetRecordTypeCode() on the object that GetRecordTypeCode()
    // returns.
    QuestionManager = GetRecordTypeCode().GetFirstItemGroup();

    WishesGridTitle = TextFormatter.Format("Next Action", "Wishes");

    base.InitializeControls();
  }

  protected override WishCollection WishCollection
  {
    get
    {
      return GetRecordTypeCode().GetRecordTypeCode();
    }
  }
}

public class WishesQuaternaryForm : WishesFormBase
{
  public WishesQuaternaryForm()
  {
  }

  protected override void InitializeControls()
  {
    QuestionManager = GetRecordTypeCode().GetThirdItemGroup();

    // The second argument is a decoded string rather than a literal, unlike the sibling pages.
    WishesGridTitle = TextFormatter.Format("Accomplished", StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?"));

    base.InitializeControls();
  }

  protected override WishCollection WishCollection
  {
    get
    {
      return GetRecordTypeCode().GetWantAndHaveFilter();
    }
  }
}

// The designer parts of the wizard's pages: the controls their code uses.
public partial class WishesFormBase
{
  private System.ComponentModel.Container ownedComponents;
  private Infragistics.Win.UltraWinEditors.UltraComboEditor resultList;
  private Label descriptionLabel;
  private ActionTrackingBase questionControl;
  private NoteItemView wishGrid;

  /// <summary>
  /// Stacks the combo, the description, the read-only multiline question box and the grid from top
  /// to bottom, and wires the combo's SelectedValueChanged to the filter handler. The grid's bottom
  /// anchor lets it take up vertical resizing.
  /// </summary>
  private void InitializeComponent()
  {
    resultList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
    descriptionLabel = new Label();
    questionControl = new ActionTrackingBase();
    wishGrid = new NoteItemView();
    SuspendLayout();

    resultList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    resultList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
    resultList.Location = new System.Drawing.Point(8, 8);
    resultList.Name = "resultList";
    resultList.Size = new System.Drawing.Size(456, 21);
    resultList.TabIndex = 0;
    resultList.SelectedValueChanged += new System.EventHandler(ResultList_SelectedValueChanged);

    descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    descriptionLabel.Location = new System.Drawing.Point(8, 36);
    descriptionLabel.Name = "descriptionLabel";
    descriptionLabel.Size = new System.Drawing.Size(456, 48);
    descriptionLabel.TabIndex = 1;

    questionControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    questionControl.Location = new System.Drawing.Point(8, 92);
    questionControl.Multiline = true;
    questionControl.Name = "questionControl";
    questionControl.ReadOnly = true;
    questionControl.ScrollBars = ScrollBars.Vertical;
    questionControl.Size = new System.Drawing.Size(456, 64);
    questionControl.TabIndex = 2;
    questionControl.TabStop = false;

    wishGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    wishGrid.Location = new System.Drawing.Point(8, 164);
    wishGrid.Name = "wishGrid";
    wishGrid.Size = new System.Drawing.Size(456, 188);
    wishGrid.TabIndex = 3;

    Controls.Add(wishGrid);
    Controls.Add(questionControl);
    Controls.Add(descriptionLabel);
    Controls.Add(resultList);
    Name = "WishesFormBase";
    Size = new System.Drawing.Size(472, 360);
    ResumeLayout(false);
  }
}

public partial class ResultGridForm
{
  private System.ComponentModel.Container ownedComponents;
  private Infragistics.Win.UltraWinEditors.UltraComboEditor resultList;
  private Label descriptionLabel;
  private NoteItemView resultGrid;

  /// <summary>
  /// Same layout without the question box, so the grid starts at y=92 and is taller.
  /// </summary>
  private void InitializeComponent()
  {
    resultList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
    descriptionLabel = new Label();
    resultGrid = new NoteItemView();
    SuspendLayout();

    resultList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    resultList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
    resultList.Location = new System.Drawing.Point(8, 8);
    resultList.Name = "resultList";
    resultList.Size = new System.Drawing.Size(456, 21);
    resultList.TabIndex = 0;
    resultList.SelectedValueChanged += new System.EventHandler(ResultList_SelectedValueChanged);

    descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    descriptionLabel.Location = new System.Drawing.Point(8, 36);
    descriptionLabel.Name = "descriptionLabel";
    descriptionLabel.Size = new System.Drawing.Size(456, 48);
    descriptionLabel.TabIndex = 1;

    resultGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    resultGrid.Location = new System.Drawing.Point(8, 92);
    resultGrid.Name = "resultGrid";
    resultGrid.Size = new System.Drawing.Size(456, 244);
    resultGrid.TabIndex = 2;

    Controls.Add(resultGrid);
    Controls.Add(descriptionLabel);
    Controls.Add(resultList);
    Name = "ResultGridForm";
    Size = new System.Drawing.Size(472, 344);
    ResumeLayout(false);
  }
}

public partial class ResultGridSecondaryForm
{
  private System.ComponentModel.Container ownedComponents;
  private Infragistics.Win.UltraWinEditors.UltraComboEditor resultList;
  private Label descriptionLabel;
  private NoteItemView resultGrid;

  /// <summary>
  /// Same layout as ResultGridForm, but 16 pixels wider: the controls are 472 wide in a 488-wide
  /// page.
  /// </summary>
  private void InitializeComponent()
  {
    resultList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
    descriptionLabel = new Label();
    resultGrid = new NoteItemView();
    SuspendLayout();

    resultList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    resultList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
    resultList.Location = new System.Drawing.Point(8, 8);
    resultList.Name = "resultList";
    resultList.Size = new System.Drawing.Size(472, 21);
    resultList.TabIndex = 0;
    resultList.SelectedValueChanged += new System.EventHandler(ResultList_SelectedValueChanged);

    descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    descriptionLabel.Location = new System.Drawing.Point(8, 36);
    descriptionLabel.Name = "descriptionLabel";
    descriptionLabel.Size = new System.Drawing.Size(472, 48);
    descriptionLabel.TabIndex = 1;

    resultGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    resultGrid.Location = new System.Drawing.Point(8, 92);
    resultGrid.Name = "resultGrid";
    resultGrid.Size = new System.Drawing.Size(472, 244);
    resultGrid.TabIndex = 2;

    Controls.Add(resultGrid);
    Controls.Add(descriptionLabel);
    Controls.Add(resultList);
    Name = "ResultGridSecondaryForm";
    Size = new System.Drawing.Size(488, 344);
    ResumeLayout(false);
  }
}
