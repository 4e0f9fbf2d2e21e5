// Stand-in for SharePoint's web controls, URL utility and the namespaces CyviVel imports: only what it calls.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.SharePoint.WebControls
{
    public class SPGridView : GridView { }

    public class SPLinkButton : HyperLink { }

    public class LayoutsPageBase : Page { }
}

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUrlUtility
    {
        public static string CombineUrl(string baseUrl, string relativeUrl)
        {
            return baseUrl.TrimEnd('/') + "/" + relativeUrl.TrimStart('/');
        }
    }
}

namespace Microsoft.SharePoint.Security
{
    internal class Placeholder { }
}

namespace Microsoft.SharePoint.Workflow
{
    internal class Placeholder { }
}
