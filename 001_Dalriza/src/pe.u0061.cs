using System.Windows.Forms;
using Dalriza;
using Dalriza.Data;
using Dalriza.Record;
using Dalriza.Gui;
using Dalriza.System;
using Dalriza.Collections;
using Dalriza.SvnService;
using Dalriza.EffexCase;

//------------------------------------------------------------------------
public class RecordLookup:RecordCollectionBase
{
	/// <summary>
	/// Only forwards database and criteria to RecordLookupBase; lookup behaviour lives entirely
	/// there.
	/// </summary>
	public RecordLookup(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
