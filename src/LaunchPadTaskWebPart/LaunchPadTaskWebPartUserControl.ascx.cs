/*
 * Shows the relation-list rows in a grid. On each page load it creates a WebPartPresenter over
 * itself and asks it for all items, and the presenter passes a DataTable back through ListItems,
 * whose setter binds the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CyviVel.LaunchPadTaskWebPart
{
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.WebControls;
    using Microsoft.SharePoint.Utilities;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using CyviVel.View;
    using CyviVel.Presenter;

    public partial class LaunchPadTaskWebPartUserControl : UserControl , IWebPartView
    {
        private WebPartPresenter presenter;
        protected void Page_Load(object sender, EventArgs e)
        {
            presenter = new WebPartPresenter(this);
            presenter.GetAllItems();
        }
        
        public DataTable ListItems
        {
            get
            {
                return _gridTasks.DataSource as DataTable;
            }
            // Each assignment binds the grid at once; the getter returns null when the data source
            // isn't a DataTable.
            set
            {
                _gridTasks.DataSource = value;
                _gridTasks.DataBind();
            }
        }
    }
}
