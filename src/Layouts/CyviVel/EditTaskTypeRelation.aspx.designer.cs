namespace CyviVel.Layouts.CyviVel
{
    public partial class EditTaskTypeRelation
    {
        protected global::Microsoft.SharePoint.WebControls.SPGridView _gridTasks;
    }
}
