/// <summary>
/// Declares the view-layer contracts. IDataEditor loads, validates and saves a form's data, and
/// IViewContainer and IModelViewContainer host views and raise activation events. Smaller
/// interfaces cover reports, layout, active-view tracking, navigation mementos, status text,
/// command status and value controls. MethodInvokeHandler takes a target, a MethodInfo and an
/// argument array and returns object, and ActionHandler takes nothing.
/// </summary>
public interface IDataEditor
{
    void InitializeControls();
    void LoadData(bool initialLoad);
    void SaveData();
    /// <summary>
    /// ValidateData returns bool, while SaveData returns nothing.
    /// </summary>
    bool ValidateData();
    void UndoRedoPerformed();
    InformationDialog InformationForm
    {
        get;
        set;
    }
    bool ShowHelp();
    /// <summary>
    /// BeginDataUpdate and EndDataUpdate form a pair.
    /// </summary>
    void BeginDataUpdate();
    void EndDataUpdate();
}

public interface ICountable
{
    int Count
    {
        get;
    }
}

public interface IViewContainer
{
    System.Windows.Forms.Control Control
    {
        get;
    }
    void ActivateViewContainer();
    event ViewEventHandler ViewActivated;
    event ViewEventHandler ViewDeactivated;
    /// <summary>
    /// The parent link is settable, so containers can be re-parented.
    /// </summary>
    IViewContainer ParentViewContainer
    {
        get;
        set;
    }
    ContainerView ActiveView
    {
        get;
    }
}

public interface IModelViewContainer : IViewContainer
{
    object ModelViewContainerId
    {
        get;
    }
    /// <summary>
    /// Layout is saved to and restored from the same ContainerLayoutData type.
    /// </summary>
    ContainerLayoutData GetContainerLayoutData();
    void RestoreLayout(ContainerLayoutData layoutData);
}

public interface IReportHost
{
    void ViewReport(Report2 report, string title);
    void AddReport(Report2 report);
}

public delegate void ReportWriteHandler(TemplateEngine engine, string name, System.Text.StringBuilder output);

public interface IViewLayoutProvider
{
    Dalriza.Common.FormLayout GetViewManagerLayout();
}

public interface IActiveViewHolder
{
    ContainerView ActiveView
    {
        get;
    }
    void SetActiveView(ContainerView view);
}

public interface IModelFormListener
{
    void ModelFormListChanged(System.Collections.ArrayList modelForms);
    IModel GetModel();
}

public interface IViewNavigation
{
    object GetViewNavigationMemento();
    /// <summary>
    /// Takes an object memento, the same type GetViewNavigationMemento returns.
    /// </summary>
    void NavigateToViewMemento(object memento);
}

public interface IViewActivationListener
{
    void ViewActivated(IViewContainer container, ContainerView view);
    void ViewDeactivated(IViewContainer container, ContainerView view);
    ContainerView ActiveView
    {
        get;
    }
}

public interface IStatusBarTextAware
{
    void SetStatusBarTextManager(StatusBarTextManager manager);
}

public interface ICommandStatusProvider
{
    /// <summary>
    /// SaveStatusState and RestoreStatusState form a save/restore pair.
    /// </summary>
    void SaveStatusState();
    void CurrentCommandStatusInformation(string commandName, CommandArgs args, CommandStatus status);
    void RestoreStatusState();
}

public interface IValueControl
{
    bool Enabled
    {
        get;
        set;
    }
    bool Checked
    {
        get;
        set;
    }
    string Text
    {
        get;
        set;
    }
    /// <summary>
    /// A selection can be made by index or by value. SelectValue returns bool, while SetValue
    /// returns nothing.
    /// </summary>
    void SelectIndex(int index);
    bool SelectValue(object value);
    void SetValue(object value);
}

public delegate object MethodInvokeHandler(object target, System.Reflection.MethodInfo method, object[] arguments);

public delegate void ActionHandler();
