/*
 * Names the sections of project information, General through WorkResources, each given an explicit
 * integer counting up from 0 by one.
 */
using System;

namespace Dalriza.Achieve.Model
{
#region ProjectInformationItem enumeration
	[Flags]
	public enum ProjectInformationItem
	{
		General				= 0,
		Objectives			= 1,
		Benefits			= 2,
		Consequences		= 3,
		Priorities			= 4,
		Risks				= 5,
		ProjectWorkResources= 6,
		Stakeholders		= 7,
		Contacts			= 8,
		Owners				= 9,
		Issues				= 10,
		Tasks				= 11,
		WorkResources		= 12,
	}

#endregion

}
