/*
 * Puts the task grid on a page as a web part: when child controls are created, it loads the user
 * control at the path below and adds it, and that control then fetches and binds its own data.
 */
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;


namespace CyviVel.LaunchPadTaskWebPart
{
    [ToolboxItemAttribute(false)]
    public class LaunchPadTaskWebPart : WebPart
    {
        private const string _ascxPath = @"~/_CONTROLTEMPLATES/CyviVel/LaunchPadTaskWebPart/LaunchPadTaskWebPartUserControl.ascx";


        protected override void CreateChildControls()
        {
            Control control = Page.LoadControl(_ascxPath);
            Controls.Add(control);
        }
    }
}
