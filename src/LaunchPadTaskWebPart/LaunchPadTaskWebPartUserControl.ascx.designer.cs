namespace CyviVel.LaunchPadTaskWebPart
{
    public partial class LaunchPadTaskWebPartUserControl
    {
        protected global::Microsoft.SharePoint.WebControls.SPLinkButton EditUserTasks;

        protected global::Microsoft.SharePoint.WebControls.SPGridView _gridTasks;
    }
}
