/*
 * Contract that lets a presenter hand a web part its rows as one table.
 */
using System.Data;

namespace CyviVel.View
{
    public interface IWebPartView
    {
        DataTable ListItems
        {
            get ;
            set ;
        }
        
    }
}
