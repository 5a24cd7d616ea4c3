using System;
using System.Reflection;
using Resources=Infragistics.Win.UltraWinGrid.Resources;
using NonPublic = Infragistics.Win.UltraWinGrid.NonPublicResources;

/// <summary>
/// AssemblyRef class
/// </summary>
internal class AssemblyRef
{

	#region BaseResourceName

	/// <summary>
	/// BaseResourceName is the standard constant used by all infragistics assemblies.
	/// </summary>
	public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";



	#endregion 
     //BaseResourceName

    #region AssemblyPrefix

    /// <summary>
    /// Constant for Infragistics...
    /// </summary>
    private const string AssemblyPrefix = "Infragistics";

	#endregion

	#region Design_v71

	/// <summary>
	/// Constant for Infragistics.Win.v7.1.Design.dll
	/// </summary>
	public const string Design = "Infragistics.Win.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	#endregion

	#region FormulaBuilderDesign

	/// <summary>
	/// Constant for Infragistics.Win.UltraWinCalcManager.v7.1.FormulaBuilder.dll
	/// </summary>
	public const string FormulaBuilderDesign = "Infragistics.Win.UltraWinCalcManager.v7.1.FormulaBuilder, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	#endregion

	#region Infragistics.Win.UltraWinGrid.v7.1.dll

	/// <summary>
	/// AssemblyName as it is self-referenced
	/// </summary>
	internal const string BinderAssemblyName = "Infragistics.Win.UltraWinGrid.v7.1";

	/// <summary>
	/// AssemblyName for Infragistics.Win.UltraWinGrid.v7.1.dll (no extension)
	/// </summary>
	internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.v7.1";

	/// <summary>
	/// Constant for Infragistics.Win.UltraWinGrid.v7.1.dll
	/// </summary>
	internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid";

	/// <summary>
	/// Constant for Infragistics... + Infragistics.Win.UltraWinGrid.v7.1.dll
	/// </summary>
	internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";





	/// <summary>
	/// Configuration of this build
	/// </summary>
	internal const string Configuration = "Release";

	/// <summary>
	/// Constant for this project's title
	/// </summary>
	internal const string ProductTitleSuffix = "";

	#endregion
}
