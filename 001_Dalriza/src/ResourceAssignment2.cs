/*
 * Links a record to an optional work resource and an optional personal resource and derives
 * display names for both from one shared ResourceName. When ResourceName is empty, a default is
 * built from first and last name and written back before use. Each full name is that shared name
 * plus a fixed suffix per kind, and ApplyResourceNames pushes those full names onto whichever
 * resources exist.
 */
using System.Data;
using System.Collections;

    public class ResourceAssignment2 : KeywordFilter {
      public ResourceAssignment2(PlannerDatabase dlm) : base(dlm) { _construct(); }
      public ResourceAssignment2(ResourceAssignment2 oSample) : base(oSample) { _construct(); }
      public ResourceAssignment2(DataRow oRow)    : base(oRow) { }
      
      private void _construct() {
      } 

      /// <summary>
      /// Appends zero, one or two entries, work first; nothing checks for duplicates already in the
      /// list.
      /// </summary>
      public void CollectResources(ArrayList al) {
         if (WorkResource != null)  
            al.Add(WorkResource);
         if (PersonalResource != null)  
            al.Add(PersonalResource);
      }
      
      public void ApplyResourceNames() {
         if (WorkResource != null)
            WorkResource.ResourceName= GetWorkResourceFullName;
         if (PersonalResource != null)
            PersonalResource.ResourceName= GetPersonalResourceFullName;            
      }
      
        protected virtual string GenerateDefaultResourceName() {
            string firstName = FirstName;
            string lastName = LastName;
            // Example: "Ann" and "Lee" give "ALee"; with a last name of null, string.Format writes
            // null as empty, giving "A".
            if (firstName != null && firstName.Length > 0) {
                return string.Format("{0}{1}", firstName[0], lastName);
            }
            else if (lastName != null && lastName.Length > 0) {
                return lastName;
            }
            else {
                return StringDecoder.DecodeString("\u0017?");
            }
        }

      /// <summary>
      /// A valid WorkResourceId means the linked resource's own name wins; otherwise the derived
      /// full name is used.
      /// </summary>
      public string  GetWorkResourceName {
         get {
            if (RecordBase.isValidDbId( WorkResourceId ))
               return WorkResource.ResourceName ;
            else
                return GetWorkResourceFullName;
         }
      }

      public string  GetWorkResourceFullName {
            get {
               string sResourceName = ResourceName;
               if ( sResourceName == null || sResourceName.Length == 0 ) {
                  sResourceName = GenerateDefaultResourceName();
                  // The getter writes the generated default into ResourceName, so reading a name
                  // can change the record.
                  ResourceName = sResourceName;
               }
               return sResourceName + StringDecoder.DecodeString("r-s");
            }
      }

      public string  GetPersonalResourceName {
         get {
            if (RecordBase.isValidDbId( PersonalResourceId ))
               return PersonalResource.ResourceName ;
            else
                return GetPersonalResourceFullName;
         }
      }

      public string  GetPersonalResourceFullName {
            get {
               string sResourceName = ResourceName;
               if ( sResourceName == null || sResourceName.Length == 0 ) {
                  sResourceName = GenerateDefaultResourceName();
                  ResourceName = sResourceName;
               }
               // Differs from the work full name only by this suffix.
               return sResourceName + StringDecoder.DecodeString("r*s");
            }
      }
 
    }
