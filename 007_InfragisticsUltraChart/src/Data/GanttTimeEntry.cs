/*
 * Holds one task bar for Gantt data: a start and end time, an integer ID, the ID of a linked
 * entry, an owner name and a completion figure, with the label inherited from DataPointBase. The
 * constructors chain down to the six-argument one, which sets every field. Clone rebuilds an entry
 * through the two-time constructor and then copies the remaining values onto it.
 */
using System;


using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Defines a time entry used for Gantt data.
	/// </summary>
	public class GanttTimeEntry : DataPointBase
	{
        #region Clone
        /// <summary>
        /// Forwards cloning done through DataPointBase to the typed Clone, so the caller gets a
        /// GanttTimeEntry back.
        /// </summary>
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies Start, End, ID, LinkToID, Owner, PercentComplete and Label onto a new entry;
        /// these are value types or immutable strings, so editing the copy leaves the source entry
        /// unchanged.
        /// </summary>
        public GanttTimeEntry Clone()
		{
			GanttTimeEntry re = new GanttTimeEntry(this.Start,this.End);

			re.ID = this.ID;
			re.LinkToID = this.LinkToID;
			re.Owner = this.Owner;
			re.PercentComplete = this.PercentComplete;
			re.Label = this.Label;

			return re;
		}
		#endregion
		#region Ctor

        /// <summary>
        /// Both times read DateTime.Now separately, so a new entry's Length is zero or very small.
        /// </summary>
        public GanttTimeEntry( )
            : this(DateTime.Now, DateTime.Now)
        { }

		public GanttTimeEntry(DateTime startTime, DateTime endTime)
            : this(startTime, endTime, -1, -1, "", 0)
        { }

		public GanttTimeEntry(DateTime startTime, DateTime endTime, int id, int linkToID, string owner, double percentComplete)
		{
			this.Start = startTime;
			this.End = endTime;
			this.ID = id;
			this.LinkToID = linkToID;
			this.Owner = owner;
			this.PercentComplete = percentComplete;
		}
		#endregion
		#region Private Members
		DateTime _start;
		DateTime _end;
		/// <summary>
		/// The -1 defaults agree with the DefaultValue attributes on ID and LinkToID, although
		/// every constructor path assigns both fields anyway.
		/// </summary>
		int _id = -1;
		int _linkToID = -1;
		double _percentComplete = 0;
		string _owner = "";
		#endregion
		#region Public Properties

		[LocalizedDescription("SR_20053_39")]
		public DateTime Start
		{
			get{return _start;}
			set{_start=value;}
		}


		[LocalizedDescription("SR_20053_40")]
		public DateTime End
		{
			get{return _end;}
			set{_end=value;}
		}

		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		public TimeSpan Length
		{
			// Computed as End minus Start, so it turns negative when End is earlier; for example,
			// Start 09:00 and End 17:30 on one day gives 8 hours 30 minutes.
			get{return this.End.Subtract(this.Start);}
		}

		
		[LocalizedDescription("SR_20053_41"),DefaultValue(-1)]
		public int ID
		{
			get{return _id;}
			set{_id=value;}
		}

		
		[LocalizedDescription("SR_20053_42"),DefaultValue(-1)]
		public int LinkToID
		{
			get{return _linkToID;}
			set{_linkToID=value;}
		}


		[LocalizedDescription("SR_20053_43"),DefaultValue(0d)]
		public double PercentComplete
		{
			get{return _percentComplete;}
			set{_percentComplete=value;}
		}

		[LocalizedDescription("SR_20053_44")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			
		[DefaultValue("")]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string Owner
		{
			get{return _owner;}
			set{_owner=value;}
		}
		#endregion
	}
}
