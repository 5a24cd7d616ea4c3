/// <summary>
/// The parts hosted on the time chart window. (The copy of TimeChartForm that is left out of the
/// build in TimeChartTabControl.cs held this nested class; ChartTabContent derives from it.)
/// </summary>
public partial class TimeChartForm
{
    /// <summary>
    /// Base class for the parts hosted on the time chart window.
    /// </summary>
    public class ChartFormPart : ChildFormBase {

        protected TimeChartForm GetRecordForm() {
            return (TimeChartForm)InformationForm;
        }

        protected TimeChartBar GetTimeChartRecord() {
            return (TimeChartBar)GetRecordForm().Record;
        }

        public ChartFormPart() {
        }
    }
}
