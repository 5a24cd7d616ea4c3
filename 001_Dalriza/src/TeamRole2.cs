using System.Data;
using Dalriza.Record;
using Dalriza.Common;

/// <summary>
/// A team role record.
/// </summary>	
public class TeamRole2 : TeamRoleBase
{
   #region Constructors

   public TeamRole2(PlannerDatabase oDb) : base(oDb)
   {
      Initialize();
   }

   public TeamRole2(TeamRole2 oMi) : base(oMi)
   {
      Initialize();
   }

   public TeamRole2(System.Data.DataRowView oView) : base(oView)
   {
      Initialize();
   }

   public TeamRole2(System.Data.DataRow oView) : base(oView)
   {
   }
   #endregion

   private void Initialize()
   {
   }

   #region Inner classes
   /// <summary>
   /// A placeholder class (empty class) for future extensions for Team Role.
   /// </summary>
   public class TeamRoleItem : TeamRoleBaseItem
   {
   }
   #endregion
}
