using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;

/// <summary>
/// Chooses the work resource of a task assignment (from the project's resource pool when it has
/// one) and its effort (-1: the resource is shared); TaskDetailsForm reads the chosen resource's id
/// (PageNumber) and the effort (TabPageIndex).
/// </summary>
public class EditTaskAssignmentFrm : Form
{
	private readonly ComboBox resourceBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
	private readonly NumericUpDown effortBox = new NumericUpDown { Minimum = -1, Maximum = 100000, Width = 80 };

	public EditTaskAssignmentFrm()
	{
		Text = "Task Assignment";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
		panel.Controls.Add(new Label { Text = "Resource:", AutoSize = true });
		panel.Controls.Add(resourceBox);
		panel.Controls.Add(new Label { Text = "Assignment (-1: shared):", AutoSize = true });
		panel.Controls.Add(effortBox);
		Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
		Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
		FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
		buttons.Controls.AddRange(new Control[] { cancel, ok });
		Controls.Add(panel);
		Controls.Add(buttons);
		AcceptButton = ok;
		CancelButton = cancel;
		ClientSize = new Size(290, 170);
	}

	/// <summary>Lists the work resources (those of the pool when one is given) and chooses the one with resourceId.</summary>
	public void LoadResourceData(PlannerDatabase database, object resourceId, object resourcePoolId)
	{
		resourceBox.Items.Clear();
		if (database == null)
			return;
		Hashtable inPool = null;
		if (resourcePoolId != null)
		{
			inPool = new Hashtable();
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n556\u0013>"), RecordFilterOperator.Equal, resourcePoolId);
			foreach (PoolResourceAssociation association in database.TableOf(DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable).Select(criteria))
			{
				if (association != null && association.ResourceId != null)
					inPool[association.ResourceId] = association;
			}
		}
		foreach (Resource2 resource in database.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(null))
		{
			if (resource == null || (inPool != null && !inPool.ContainsKey(resource.RecordId)))
				continue;
			int index = resourceBox.Items.Add(new ResourceItem(resource));
			if (resourceId != null && resourceId.Equals(resource.RecordId))
				resourceBox.SelectedIndex = index;
		}
	}

	/// <summary>The id of the chosen resource (Guid.Empty: none chosen).</summary>
	public Guid PageNumber
	{
		get
		{
			ResourceItem item = resourceBox.SelectedItem as ResourceItem;
			return item != null && item.Resource.RecordId is Guid ? (Guid)item.Resource.RecordId : Guid.Empty;
		}
	}

	/// <summary>The resource's effort on the task, -1 when it is shared.</summary>
	public int TabPageIndex
	{
		get { return (int)effortBox.Value; }
		set { effortBox.Value = Math.Max(-1, value); }
	}

	private class ResourceItem
	{
		public readonly Resource2 Resource;

		public ResourceItem(Resource2 resource)
		{
			Resource = resource;
		}

		public override string ToString()
		{
			return Resource.ResourceName;
		}
	}
}
