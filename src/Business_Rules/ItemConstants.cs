/*
 * Holds the SharePoint list titles and field names the presenters and pages share;
 * Task_Type_User_Presenter uses RelationList, TypesList and TaskList as the titles of the three
 * lists it loads.
 */
using System.Collections.Generic;
namespace CyviVel.Business_Rules
{
    public class ItemConstants
    {
        public const string PictureLibrary = @"JALVOTRAPictures";
        public const string Images_subfolder = @"Slider Images";
        public const string Thumbnail_subfolder = @"Slider Thumbnails";

        public const string LaunchPadListTemplate = "LaunchPad List";
        public const string TaskList = "LaunchPad List";
        public const string ID = "ID";
        public const string Title = "Title";
        public const string LaunchPadList_ShortDesc = "ShortDescription";
        public const string LaunchPadList_TaskLink = "TaskLink";

        public const string TypesList = "Task Types List";

        /// <summary>
        /// Title of the list that pairs a user with a task and a task type; the three constants
        /// below are its field names.
        /// </summary>
        public const string RelationList = "Tasks User";
        public const string RelationList_User = "LaunchPadUser";
        public const string RelationList_Task = "Task";
        public const string RelationList_TaskType = "TaskType";

    }

}
