/*
 * Contract an edit page implements so its presenter can set the user relations, task types and
 * tasks as tables.
 */
using System.Data;

namespace CyviVel.View
{
    public interface ITaskUserView
    {
        DataTable TaskUserData
        {
            get;
            set;
        }
        DataTable TaskTypesData
        {
            get;
            set;
        }
        DataTable TasksData
        {
            get;
            set;
        }
    }
}
