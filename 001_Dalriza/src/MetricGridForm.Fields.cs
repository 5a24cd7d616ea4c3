using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

// The parts of the metrics view (window 13) that the rest of MetricGridForm uses but no file
// declares: its constructor, its controls (the header with the view choice and the grouping,
// group-by box and detail switches, the metrics grid, the splitter and the detail pane) and the
// split ratio and grouping state, under the names the code gives them.
public partial class MetricGridForm
{
	private static AttributeCommandHandler crx;
	private Panel cry;
	private NoteItemView crz;
	private Label csa;
	private ChartSelectorCombo csb;
	private UltraCheckEditor csd;
	private UltraCheckEditor cse;
	private DetailPanel csf;
	private Panel csg;
	private Panel csh;
	private Splitter csi;
	private UltraCheckEditor csj;
	/// <summary>Whether the metrics are grouped by their owner.</summary>
	private bool csm;
	/// <summary>The share of the view's height the grid takes above the detail pane.</summary>
	private double csn = 0.5;

	public MetricGridForm(ViewContext context) : base(context)
	{
		InitializeComponent();
		crz.SetRecordCollection(new MetricCollection(context.GetDatabase(), null));
	}

	/// <summary>The view's metrics grid.</summary>
	private NoteItemView avr
	{
		get { return crz; }
	}
}
