/// <summary>
/// Declares the model-side contracts. IModel raises update and modification events and can point to
/// a parent model. IDocumentModel adds a name, layout lookup and UpdateAllViews. The opener and
/// closer interfaces work on file paths and on closing a model. StoreUpdateHandler and
/// ModelEventHandler are delegate shapes carrying ModelUpdateArgs and BindingInfo.
/// </summary>
public delegate void StoreUpdateHandler(object sender, ModelUpdateArgs e);

public interface IModelCloser
{
    bool LastModelFormClosing();
    void CloseModel();
}

public interface IModel
{
    event StoreUpdateHandler Updated;
    event System.EventHandler Modified;
    event System.EventHandler ModifiedCleared;
    event System.EventHandler SaveViewDataRequested;
    bool IsModified
    {
        get;
    }
    IModel ParentModel
    {
        get;
    }
}

public interface IDocumentModel : IModel
{
    event System.EventHandler DocumentNameChanged;
    string DocumentName
    {
        get;
    }
    bool IsDefaultModel
    {
        get;
    }
    Dalriza.Common.FormLayout GetFormLayout(object layoutKey);
    void UpdateAllViews();
}

public interface IModelOpener
{
    bool OpenModel(string path);
    bool IsAssociatedWithFile(string path);
}

public delegate void ModelEventHandler(object sender, BindingInfo e);
