/*
 * Loads the three lists behind the relation editing page and gives them to its view as DataTables.
 * The site URL is read from the current SharePoint context in the constructor, so the presenter
 * must be built during a request. The list titles come from ItemConstants.
 */
using System.Web;
using System.Data.SqlClient;
using Microsoft.SharePoint;
using CyviVel.Business_Rules;
using CyviVel.Model;
using CyviVel.View;

namespace CyviVel.Presenter
{
    public class Task_Type_User_Presenter
    {
        private ITaskUserView _view;
        private string _rootUrl;
        private string _taskListName;
        private string _typesListName;
        private string _taskUserListName;
        JALVOTRAUtility provider = new JALVOTRAUtility();
        public Task_Type_User_Presenter(ITaskUserView view)
        {
            _view = view;
            _rootUrl = SPContext.Current.Site.Url;
            _taskUserListName = ItemConstants.RelationList;
            _typesListName = ItemConstants.TypesList;
            _taskListName = ItemConstants.TaskList;
        }
        //Method to Get All Items
        public void GetAllItems()
        {
            // The order matters to the page: TaskUserData is set last because its setter binds the
            // grid, and the grid's edit rows read the two tables set first.
            _view.TasksData = provider.GetAllItems(_rootUrl, _taskListName).GetDataTable();
            _view.TaskTypesData = provider.GetAllItems(_rootUrl, _typesListName).GetDataTable();
            _view.TaskUserData = provider.GetAllItems(_rootUrl, _taskUserListName).GetDataTable();
            
        }
    }
}
