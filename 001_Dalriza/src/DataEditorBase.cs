/// <summary>A page of a wish (dream) form that edits the form's wish record.</summary>
public class DataEditorBase : DetailInformationFormBase
{
	/// <summary>The wish the form shows.</summary>
	protected DreamEditData GetEditData()
	{
		return (DreamEditData)InformationForm.Record;
	}
}
