/*
 * Reads the "Tasks User" list with a join to the task list and passes the rows to its web part
 * view as a DataTable. The site URL is taken from the current SharePoint context in the
 * constructor, so the presenter has to be created during a request.
 */
using Microsoft.SharePoint;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviVel.Model;
using CyviVel.View;
using System.Data;
using System.Data.SqlClient;

namespace CyviVel.Presenter
{
    public class WebPartPresenter
    {
        private IWebPartView _view;
        private string _rootUrl;
        private string _listName;
        JALVOTRAUtility provider = new JALVOTRAUtility();

        public WebPartPresenter(IWebPartView view)
        {
            _view = view;
            _rootUrl = SPContext.Current.Site.Url;
            _listName = "Tasks User";
        }

        public void GetAllItems()
        {

            SPList list = provider.GetSPList(_rootUrl, _listName);
            


            SPQuery query = new SPQuery();
            // Left join from each row's Task lookup, matched by ID, to the LaunchPad List, so rows
            // whose task has no match are still returned.
            query.Joins = @"<Join Type='LEFT' ListAlias='LaunchPad List'>" +
                             @"<Eq>" +
                                @"<FieldRef Name='Task' RefType='ID'/><FieldRef List='LaunchPad List' Name='ID' />" +
                            @"</Eq></Join>";
            // Projects the joined task's Title as TaskName, so the view fields below can request
            // it.
            query.ProjectedFields = @"<Field Name='TaskName' Type='Lookup' List='LaunchPad List' ShowField='Title'/>";
            // Restricts the returned columns, and so the DataTable, to the user, the task name and
            // the task type.
            query.ViewFields = @"<FieldRef Name='LaunchPadUser'/><FieldRef Name='TaskName'/><FieldRef Name='TaskType'/>";

            SPListItemCollection items = list.GetItems(query);

            _view.ListItems = items.GetDataTable();
        }
    }
}
