using System;
using System.Reflection;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// This class is a reflection consumer or proxy class for the UltraChart.Design.DesignHelper class
	/// within the UltraChart.Design assembly.
	/// </summary>
	public class DesignHelperProxy : ProxyBase
	{
		/// <summary>
		/// Unlike the other proxies, the caller supplies the class name and a constructor or static
		/// factory with its argument types. This lets one proxy wrap whichever helper instance the
		/// base creates.
		/// </summary>
		public DesignHelperProxy(string assemblyName, string className, string constructorOrStaticMethod, Type[] types, object[] parameters)
			: base(assemblyName, className, constructorOrStaticMethod, types, parameters)
		{
		}
		/// <summary>
		/// This method proxies the AddXMLNSTag method on the DesignHelper class within the
		/// UltraChart.Design assembly.
		/// </summary>
		public void AddXMLNSTag()
		{
			// An empty argument array selects the parameterless overload.
			m_Instance.GetType().InvokeMember("AddXMLNSTag",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { });
		}
		/// <summary>
		/// This method proxies the RemoveXMLNSTag method on the DesignHelper class within the
		/// UltraChart.Design assembly.
		/// </summary>
		public void RemoveXMLNSTag()
		{
			m_Instance.GetType().InvokeMember("RemoveXMLNSTag",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { });
		}
		/// <summary>
		/// This method proxies the AddSharedReferenceToDocument method on the DesignHelper class 
		/// within the UltraChart.Design assembly.
		/// </summary>
		public void AddSharedReferenceToDocument(Assembly assembly)
		{
			// All three AddSharedReferenceToDocument wrappers call the same member name.
			// Reflection picks the target overload from the runtime types of the arguments, here
			// an Assembly.
			m_Instance.GetType().InvokeMember("AddSharedReferenceToDocument",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { assembly });
		}
		/// <summary>
		/// This method proxies the AddSharedReferenceToDocument method on the DesignHelper class 
		/// within the UltraChart.Design assembly.
		/// </summary>
		public void AddSharedReferenceToDocument(string text)
		{
			// This overload is chosen by passing a single string argument.
			m_Instance.GetType().InvokeMember("AddSharedReferenceToDocument",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { text });
		}
		/// <summary>
		/// This method proxies the AddSharedReferenceToDocument method on the DesignHelper class 
		/// within the UltraChart.Design assembly.
		/// </summary>
		public void AddSharedReferenceToDocument(string prefix, string snamespace, string assemblyName)
		{
			
			// This overload is chosen by passing three strings: the prefix, the namespace and the
			// assembly name.
			m_Instance.GetType().InvokeMember("AddSharedReferenceToDocument",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] {prefix, snamespace, assemblyName });
		}
		/// <summary>
		/// This property is used to get and set the IsXMLNSAttributePresent property
		/// on the proxied DesignHelper class within the UltraChart.Design assembly.
		/// </summary>
		public bool IsXMLNSAttributePresent
		{
			get
			{
				// The cast assumes the designer property is a bool.
				return (bool)m_Instance.GetType().InvokeMember("IsXMLNSAttributePresent",
					System.Reflection.BindingFlags.GetProperty, null, m_Instance, new object[] { });
			}
			set
			{
				m_Instance.GetType().InvokeMember("IsXMLNSAttributePresent",
					System.Reflection.BindingFlags.SetProperty, null, m_Instance, new object[] { value });
			}
		}
	}
}
