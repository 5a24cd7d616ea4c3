/*
 * Derives display names for a person's work and personal resources from the person's own
 * ResourceName. When ResourceName is empty, a default built from the first initial and the last
 * name is generated and written back to ResourceName, so reading either resource name can change
 * the record. ApplyResourceNames pushes the two derived names onto whichever resources exist, and
 * CollectResources gathers those same non-null resources into a list.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class PersonRecord : UserAccount
{
    public PersonRecord(PlannerDatabase on) : base(on)
    {
        Initialize();
    }

    public PersonRecord(PersonRecord on) : base(on)
    {
        Initialize();
    }

    public PersonRecord(DataRowView on) : base(on)
    {
        Initialize();
    }

    protected PersonRecord(DataRow on) : base(on)
    {
    }

    private void Initialize()
    {
    }

    /// <summary>
    /// Appends rather than clears, so the caller's list keeps its earlier entries; with neither
    /// resource set, nothing is added.
    /// </summary>
    public void CollectResources(ArrayList on)
    {
        if (WorkResource != null)
        {
            on.Add(WorkResource);
        }

        if (PersonalResource != null)
        {
            on.Add(PersonalResource);
        }
    }

    public void ApplyResourceNames()
    {
        Resource2 onLocal = WorkResource;

        // Set the WorkResource's ResourceName
        if (onLocal != null)
        {
            onLocal.ResourceName = GetInformationForm();
        }

        // Set the PersonalResource's ResourceName
        onLocal = PersonalResource;

        if (onLocal != null)
        {
            onLocal.ResourceName = GetPersonalResourceName();
        }
    }

    protected virtual string GenerateDefaultResourceName()
    {
        string onLocal1 = FirstName;
        string onLocal2 = LastName;
        
        if((onLocal1 != null) && (onLocal1.Length > 0))
        {
            // For FirstName "Anna" and LastName "Berg" this yields "A Berg"; a null LastName
            // formats as empty, giving "A " with a trailing space.
            return(String.Format("{0} {1}", onLocal1[0], onLocal2));
        }
        else if((onLocal2 != null) && (onLocal2.Length > 0))
        {
            return(onLocal2);
        }
        else
        {
            return(StringDecoder.DecodeString("\u0017?"));
        }
    }

    public string GetInformationForm()
    {
        string onLocal = this.ResourceName;

        if((onLocal == null) || (onLocal.Length == 0))
        {
            onLocal = GenerateDefaultResourceName();
            this.ResourceName = onLocal;
        }

        // The work and personal names share the same base and differ only in the appended suffix.
        return(onLocal + StringDecoder.DecodeString("r-s"));
    }

    public string GetPersonalResourceName()
    {
        string onLocal = this.ResourceName;

        if((onLocal == null) || (onLocal.Length == 0))
        {
            onLocal = GenerateDefaultResourceName();
            this.ResourceName = onLocal;
        }
        
        return(onLocal + StringDecoder.DecodeString("r*s"));
    }
}
