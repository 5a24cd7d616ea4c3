using System;
using System.Collections;
using System.Drawing;

using ColorFormConst = System.Drawing.Color;

using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;

/// <summary>
/// Resolves the types used when a tabbed MDI layout is deserialized.
/// </summary>
public class MdiTypeBinder : Infragistics.Win.UltraWinTabbedMdi.Serialization.Binder
{
	private System.Collections.Hashtable xStringToTypeTable = new System.Collections.Hashtable();

	// ------------------------------------------------------------

	public MdiTypeBinder() : base()
	{
		// ------- start used classes -------------------------------

		Type binderType;

		binderType = typeof( ObjectStreamer );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupSettings );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupsCollection );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( MdiTabSettings );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( AppearanceHolder );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.UltraWinTabbedMdi.MdiTabGroup );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.Appearance );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( ColorFormConst );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.UltraWinTabbedMdi.MdiTabsCollection );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.Appearance );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( Infragistics.Win.UltraWinTabbedMdi.MdiTab );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( ObjectWrapper );
		RegisterType( binderType.FullName, binderType );

		binderType = typeof( FontData );
		RegisterType( binderType.FullName, binderType );

	}

	// ------------------------------------------------------------

	public override Type BindToType( string assemblyName, string typeName )
	{
		if ( typeName != null )
		{

			Type resultToType = ( Type ) xStringToTypeTable[ typeName ];

			if ( resultToType == null )
			{
				resultToType = base.BindToType( assemblyName, typeName );
				xStringToTypeTable[ typeName ] = resultToType;
			}

			return resultToType;
		}
		else
		{
			return base.BindToType( assemblyName, typeName );
		}
	}

	// ------------------------------------------------------------

	protected void RegisterType( string namespaceName, Type dType )
	{
		xStringToTypeTable[ namespaceName ] = dType;
	}
}
