/// <summary>
/// Combo owner editor that takes its editor context from the owning hatch style combo.
/// </summary>
public class ComboOwnerEditor : Infragistics.Win.UltraWinEditors.EditorWithComboOwner
{
	private HatchStyleComboBase m_combo = null;

	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="combo">The owning combo.</param>
	public ComboOwnerEditor(HatchStyleComboBase combo) : base(combo)
	{
		m_combo = combo;
	}

	/// <summary>
	/// Returns the editor context of the owning combo.
	/// </summary>
	/// <param name="ownerContext"></param>
	/// <returns></returns>
	public override object GetEditorContext(object ownerContext)
	{
		return m_combo.GetContext();
	}
}
