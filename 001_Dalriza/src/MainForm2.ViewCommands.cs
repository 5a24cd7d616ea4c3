using Dalriza.Command;
using Commands = Dalriza.Achieve.Commands;

/// <summary>
/// The commands the main window has no method for are run by the view of the active window.
/// </summary>
public partial class MainForm2
{
	public override bool RouteCommand(CommandArgs args, CommandHandleCode code, object data)
	{
		if (base.RouteCommand(args, code, data))
			return true;
		ToolbarViewBase window = ActiveMdiChild as ToolbarViewBase;
		return code == CommandHandleCode.Execute && window != null && window.GetView() != null && IsCommandEnabled((Commands) args.Id) && window.GetView().RouteCommand(args, code, data);
	}
}
