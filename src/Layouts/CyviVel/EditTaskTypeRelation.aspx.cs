/*
 * Layouts page for editing which user holds which task and task type. Page_Load creates a
 * Task_Type_User_Presenter, which sets TasksData, then TaskTypesData, then TaskUserData. Only the
 * last setter binds the grid, so both picker tables are already in place when rows bind. When a
 * row enters edit mode, RowDataBound fills its task and type drop-downs from those tables.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.WebControls;
using CyviVel.Presenter;
using CyviVel.Model;
using CyviVel.View;
using CyviVel.Business_Rules;

namespace CyviVel.Layouts.CyviVel
{
    public partial class EditTaskTypeRelation : LayoutsPageBase , ITaskUserView
    {
        Task_Type_User_Presenter presenter;
        DataTable _taskUserData;
        DataTable _taskTypesData;
        DataTable _tasksData;

        protected void Page_Load(object sender, EventArgs e)
        {
            //Instantiate presenter and get all items
            presenter = new Task_Type_User_Presenter(this);
            presenter.GetAllItems();
        }
        public DataTable TaskUserData
        {
            get
            {
                return _taskUserData;
            }
            set
            {
                _taskUserData = value;
                // Binding only in this setter depends on the presenter setting this table after
                // the two picker tables.
                DatabindGridView();
            }
        }
        public DataTable TaskTypesData
        {
            get
            {
                return _taskTypesData;
            }
            set
            {
                _taskTypesData = value;
            }
        }
        public DataTable TasksData
        {
            get
            {
                return _tasksData;
            }
            set
            {
                _tasksData = value;
            }
        }
        //Event Handler
        protected void _gridTasks_Editing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
        {
            // Page_Load bound the grid before this event, so it is bound again to show the row in edit mode.
            _gridTasks.EditIndex = e.NewEditIndex;
            DatabindGridView();
        }
        //Event Handler
        protected void _gridTasks_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // Only the row in edit mode holds the pickers. The flag test is needed because an
            // edited alternating row carries both Edit and Alternate, so an equality check against
            // Edit alone would miss it.
            if (e.Row.RowType == DataControlRowType.DataRow && (e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
            {

                GridViewRow row = e.Row;

                // The pickers are the edit template's own controls; if either ID is missing from
                // the template, the DataSource lines below throw.
                DropDownList taskdl = (DropDownList)row.FindControl("DropDownTask");
                DropDownList typedl = (DropDownList)row.FindControl("DropDownTypeOfTask");

                taskdl.DataSource = _tasksData;
                // Each option shows the item's Title and posts back its list item ID.
                taskdl.DataTextField = "Title";
                taskdl.DataValueField = "ID";
                taskdl.DataBind();

                typedl.DataSource = _taskTypesData;
                typedl.DataTextField = "Title";
                typedl.DataValueField = "ID";
                typedl.DataBind();

            }

        }

        /// <summary>
        /// Binds from the stored table, so the editing handler can rebind without fetching again.
        /// </summary>
        public void DatabindGridView()
        {
            _gridTasks.DataSource = _taskUserData;
            _gridTasks.DataBind();
        }
    }
}
