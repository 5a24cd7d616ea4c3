public partial class ResultAreasPage : DetailInformationFormBase
{
    /// <summary>
    /// Fills the check boxes from the data file after the base class load has run. The first flag
    /// is only passed on to the base class, so this method sets every box the same way on every
    /// load, and the page mirrors the file each time.
    /// </summary>
    protected override void LoadData( bool first )
    {
        base.LoadData( first );
        // For example, if the file holds the Career area, _checkCareer shows checked; if not, it
        // is cleared, so a box left checked by an earlier load is reset.
        _checkCareer.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Career );
        _checkChildren.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Children );
        _checkCommunity.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.CommunityLegacy );
        _checkFamily.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Family );
        _checkFinancial.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Financial );
        _checkFriends.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Friends );
        _checkFun.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Fun );
        _checkHealth.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.HealthAndFitness );
        _checkHome.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Home );
        _checkPersonal.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.PersonalDevelopment );
        _checkRelaxation.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Relaxation );
        _checkRomance.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Romance );
        _checkSpiritual.Checked = Profile.HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Spiritual );
    }
    /// <summary>
    /// Writes the boxes back after the base class save. For each of the thirteen areas read in
    /// LoadData, a checked box adds the area and a cleared box removes it, so after saving those
    /// areas in the file match the page.
    /// </summary>
    protected override void SaveData()
    {
        base.SaveData();
        if(_checkCareer.Checked)
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Career );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Career );
        if(_checkChildren.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Children );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Children );
        if(_checkCommunity.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.CommunityLegacy );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.CommunityLegacy );
        if(_checkFamily.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Family );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Family );
        if(_checkFinancial.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Financial );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Financial );
        if(_checkFriends.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Friends );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Friends );
        if(_checkFun.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Fun );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Fun );
        if(_checkHealth.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.HealthAndFitness );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.HealthAndFitness );
        if(_checkHome.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Home );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Home );
        if(_checkPersonal.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.PersonalDevelopment );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.PersonalDevelopment );
        if(_checkRelaxation.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Relaxation );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Relaxation );
        if(_checkRomance.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Romance );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Romance );
        if(_checkSpiritual.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Spiritual );
        else
            Profile.RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Spiritual );

        // The Others box maps to the Relationships area, which LoadData does not read back into
        // any box; this step runs only when the box is checked.
        if(_checkOthers.Checked )
            Profile.AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas.Relationships );
    }
    /// <summary>
    /// The picker control is disposed only on a managed disposal and only if it exists, before the
    /// base class releases the rest.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && (_pickerControl != null) )
            _pickerControl.Dispose();
        base.Dispose( disposing );
    }

    // The result areas of the data file, asked for, added and removed by their default names.
    private ResultAreaProfile Profile
    {
        // A new wrapper is built on each access around whatever GetDocument returns at that
        // moment, so the page caches no profile and each check or change goes straight to the
        // current document.
        get { return new ResultAreaProfile( GetDocument() ); }
    }

    /// <summary>
    /// A thin value type over the view context. It keeps no state besides the context, and each
    /// method forwards one area to the matching context call.
    /// </summary>
    private struct ResultAreaProfile
    {
        /// <summary>
        /// Set once by the constructor; in the shown code, instances are made only through Profile,
        /// which always passes the current document.
        /// </summary>
        private readonly ViewContext context;

        public ResultAreaProfile( ViewContext context ) { this.context = context; }

        /// <summary>
        /// True when the context reports the area as one of the file's default result areas;
        /// LoadData turns this straight into a box's checked state.
        /// </summary>
        public bool HasResultArea( Dalriza.Achieve.Model.DefaultResultAreas area ) { return context.IsDefaultResultArea( area ); }

        /// <summary>
        /// SaveData calls Add or Remove for every area on each save, whether or not that box
        /// changed since the load.
        /// </summary>
        public void AddResultArea( Dalriza.Achieve.Model.DefaultResultAreas area ) { context.AddDefaultResultArea( area ); }

        public void RemoveResultArea( Dalriza.Achieve.Model.DefaultResultAreas area ) { context.RemoveDefaultResultArea( area ); }
    }


}
