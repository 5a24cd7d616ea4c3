/*
 * Decides which outline rows pass a set of record selection criteria. CriteriaOutlineFilter is the
 * INodeVisibility handed to the outline. It holds one SelectCriteriaMatcher built from the model's
 * columns, and every node counts as visible until criteria are first set. The matcher turns each
 * filter into a FieldFilterMatcher bound to the FieldDefinition found by field name, and nests one
 * matcher per sub-criteria, so matching walks the same tree shape as the criteria. ApplyCriteria
 * rebuilds that tree only when IsSameAs finds a difference, and its return value tells the caller
 * whether anything changed.
 */
using System.Collections;
using Dalriza.Record;


public class CriteriaOutlineFilter : INodeVisibility
{
	private OutlineModel m_model;
	private SelectCriteriaMatcher m_matcher;
	private bool m_showParentsOfVisibleNodes = true;
	private bool m_showChildrenOfHiddenParents = false;


	public CriteriaOutlineFilter(OutlineModel model)
	{
		m_model = model;
	}


	public void SetCriteria(RecordSelectCriteria criteria)
	{
		m_matcher = new SelectCriteriaMatcher(m_model, criteria);
	}


	/// <summary>
	/// Returns true when a matcher was created or rebuilt, and false when the new criteria compare
	/// equal to the loaded ones.
	/// </summary>
	public bool ApplyCriteria(RecordSelectCriteria criteria)
	{
		if (m_matcher == null)
		{
			SetCriteria(criteria);
			return true;
		}
		return m_matcher.UpdateCriteria(m_model, criteria);
	}


	public bool IsNodeVisible(RecordNode node)
	{
		// With no criteria set yet, every node is visible.
		return m_matcher == null || m_matcher.MatchesNode(node);
	}


	public bool ShowParentsOfVisibleNodes
	{
		get { return m_showParentsOfVisibleNodes; }
		set { m_showParentsOfVisibleNodes = value; }
	}


	public bool ShowChildrenOfHiddenParents
	{
		get { return m_showChildrenOfHiddenParents; }
		set { m_showChildrenOfHiddenParents = value; }
	}
}


public class SelectCriteriaMatcher
{
	private ArrayList m_filters;
	private ArrayList m_subCriteria;
	private bool m_matchAll = true;


	public SelectCriteriaMatcher(OutlineModel model, RecordSelectCriteria criteria)
	{
		LoadCriteria(model, criteria);
	}


	public bool UpdateCriteria(OutlineModel model, RecordSelectCriteria criteria)
	{
		if (!IsSameAs(criteria))
		{
			// Both lists are cleared first because LoadCriteria only assigns them when the new
			// criteria have entries; without this, matchers from the previous criteria would
			// remain.
			m_filters = null;
			m_subCriteria = null;
			LoadCriteria(model, criteria);
			return true;
		}
		return false;
	}


	/// <summary>
	/// Combines the filters and then the sub-criteria as AND when m_matchAll is true and as OR
	/// otherwise, returning as soon as one result settles it. Example: OR over filters A (fails)
	/// and B (passes) returns true at B, while AND over the same returns false at A. A node with no
	/// record never matches.
	/// </summary>
	public bool MatchesNode(RecordNode node)
	{
		OutlineItem item = node.Record;
		if (item == null)
		{
			return false;
		}

		if (m_filters != null)
		{
			foreach (FieldFilterMatcher filter in m_filters)
			{
				if (filter.MatchesRecord(item))
				{
					if (!m_matchAll)
					{
						return true;
					}
				}
				else if (m_matchAll)
				{
					return false;
				}
			}
		}

		if (m_subCriteria != null)
		{
			foreach (SelectCriteriaMatcher subCriteria in m_subCriteria)
			{
				if (subCriteria.MatchesNode(node))
				{
					if (!m_matchAll)
					{
						return true;
					}
				}
				else if (m_matchAll)
				{
					return false;
				}
			}
		}

		// With nothing loaded the node matches. With lists loaded but nothing settled, AND means
		// all passed and OR means none did. A list that exists but is empty, because no filter's
		// column was found, also ends here.
		if (m_filters == null && m_subCriteria == null)
		{
			return true;
		}
		return m_matchAll;
	}


	/// <summary>
	/// Sub-criteria are loaded only inside the HasFilters branch. Filters whose field name has no
	/// column in the model are dropped, so m_filters may hold fewer entries than FilterCount.
	/// </summary>
	protected void LoadCriteria(OutlineModel model, RecordSelectCriteria criteria)
	{
		m_matchAll = criteria.MatchAll;
		if (criteria.HasFilters)
		{
			int filterCount = criteria.FilterCount;
			if (filterCount > 0)
			{
				m_filters = new ArrayList(filterCount);
				foreach (Dalriza.Record.RecordSelectFilter filter in criteria.Filters)
				{
					FieldDefinition field = model.FindColumn(filter.FieldName);
					if (field != null)
					{
						m_filters.Add(new FieldFilterMatcher(field, filter));
					}
				}
			}

			int criteriaCount = criteria.CriteriaCount;
			if (criteriaCount > 0)
			{
				m_subCriteria = new ArrayList(criteriaCount);
				foreach (RecordSelectCriteria subCriteria in criteria.Criteria)
				{
					m_subCriteria.Add(new SelectCriteriaMatcher(model, subCriteria));
				}
			}
		}
	}


	/// <summary>
	/// Compares position by position, so the same filters in another order count as different. When
	/// filters were dropped at load, m_filters.Count differs from FilterCount, so such criteria
	/// never compare equal and are reloaded on every ApplyCriteria.
	/// </summary>
	protected bool IsSameAs(RecordSelectCriteria criteria)
	{
		if (m_matchAll != criteria.MatchAll)
		{
			return false;
		}

		if (m_filters == null)
		{
			if (criteria.FilterCount != 0)
			{
				return false;
			}
		}
		else
		{
			if (m_filters.Count != criteria.FilterCount)
			{
				return false;
			}
			int index = 0;
			foreach (FieldFilterMatcher filter in m_filters)
			{
				if (!filter.MatchesFilter(criteria.GetFilter(index)))
				{
					return false;
				}
				index++;
			}
		}

		if (m_subCriteria == null)
		{
			if (criteria.CriteriaCount != 0)
			{
				return false;
			}
		}
		else
		{
			if (m_subCriteria.Count != criteria.CriteriaCount)
			{
				return false;
			}
			int index = 0;
			foreach (SelectCriteriaMatcher subCriteria in m_subCriteria)
			{
				if (!subCriteria.IsSameAs(criteria.GetCriteria(index)))
				{
					return false;
				}
				index++;
			}
		}

		return true;
	}


	public class FieldFilterMatcher
	{
		private FieldDefinition m_field;
		private Dalriza.Record.RecordSelectFilter m_filter;


		public FieldFilterMatcher(FieldDefinition field, Dalriza.Record.RecordSelectFilter filter)
		{
			m_field = field;
			// Keeps the object returned by Copy rather than the caller's filter; MatchesFilter
			// compares against it.
			m_filter = filter.Copy();
		}


		public bool MatchesRecord(OutlineItem item)
		{
			object value = item.GetOutlineFieldValue(m_field);
			return m_filter.Matches(value);
		}


		/// <summary>
		/// Equality on operator, field name and value is what IsSameAs uses to decide whether a
		/// rebuild is needed.
		/// </summary>
		public bool MatchesFilter(Dalriza.Record.RecordSelectFilter filter)
		{
			return filter.Operator == m_filter.Operator
				&& filter.FieldName == m_filter.FieldName
				&& filter.Value == m_filter.Value;
		}
	}
}
