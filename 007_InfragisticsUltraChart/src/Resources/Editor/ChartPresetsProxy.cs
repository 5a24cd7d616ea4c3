using System;
using System.ComponentModel;
using System.Reflection;
namespace Infragistics.UltraChart.Resources.Editor
{
    /// <summary>
    /// This class is a reflection consumer or proxy class for the WinChartPresetsSelector class in the UltraChart.Design assembly.
    /// </summary>
    public class ChartPresetsProxy : ProxyBase
    {
        /// <summary>
        /// The parameter names the design assembly that holds the presets selector type.
        /// </summary>
        public ChartPresetsProxy(string ChartWizardAssemblyName)
            : base(ChartWizardAssemblyName, "Infragistics.UltraChart.Design.WinChartPresetsSelector")
        {	
        }
        /// <summary>
        /// This method invokes the ShowDialog method of the WinChartPresetsSelector within the UltraChart.Design assembly.
        /// </summary>
        public void ShowDialog(object component)
        {
            // GetMethod pins the overload that takes an IComponent. If the selector has no such
            // overload, GetMethod returns null and the Invoke call throws a
            // NullReferenceException.
            m_Instance.GetType().GetMethod("ShowDialog", new Type[] { typeof(IComponent) }).Invoke(m_Instance, new object[] { component });
        }
        /// <summary>
        /// This method gets or sets the proxied Component property on the UltraChart.Design.WinChartPresetsSelector class.
        /// </summary>
        public object Component
        {
            get
            {
                // The value comes back untyped, so callers cast it themselves.
                return(object)m_Instance.GetType().InvokeMember("Component", BindingFlags.GetProperty, null, m_Instance, null);
            }
            set
            {
                // The value is forwarded as is; the designer property decides which types it
                // accepts.
                m_Instance.GetType().InvokeMember("Component", BindingFlags.SetProperty, null, m_Instance, new object[] { value });
            }
        }

    }
}
