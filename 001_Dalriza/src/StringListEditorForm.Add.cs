using System;

/// <summary>The add part of the statement list editor: the text typed below the list becomes its last statement.</summary>
public partial class StringListEditorForm
{
    private void OnAddClick(object sender, EventArgs e)
    {
        string statement = newItemEditor.Text.Trim();
        if (statement.Length == 0)
            return;
        repository.Add(statement);
        newItemEditor.Text = string.Empty;
        RefreshItems(itemsListView.Items.Count);
    }
}
