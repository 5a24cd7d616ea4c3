// Stand-in for Infragistics.Win.IProvidesEmbeddableEditor (vendor base library, not in the tree): only the members this tree calls.
namespace Infragistics.Win
{
	/// <summary>A control that supplies an embeddable editor (for a grid column's editor control).</summary>
	public interface IProvidesEmbeddableEditor
	{
		EmbeddableEditorBase Editor { get; }
	}
}
