using System;
using System.Collections.Generic;
using Microsoft.SharePoint;

namespace CyviVel.Model
{
    public class JALVOTRAUtility
    {
        //Selects a list by name
        public SPList GetSPList( string rootUrl , string listName)
        {
            try
            {
                // The site is left open: the list returned below is read by the caller after this returns.
                SPSite site = new SPSite(rootUrl);
                using (SPWeb web = site.OpenWeb())
                {
                    // The list comes from the root web even though a web was opened; an
                    // unknown name throws and is rethrown with the list name.
                    return site.RootWeb.Lists[listName];
                }
            }
            catch
            {
                // The original exception is dropped, so any failure, not only a missing list,
                // surfaces as this message.
                throw new Exception("Can not find List '" + listName + "'");
            }
        }

        public SPListItemCollection GetAllItems(string rootUrl, string listName)
        {
            SPList list = GetSPList(rootUrl, listName);
            // Returns the whole list unfiltered; on large lists this can hit the list view
            // threshold.
            return list.Items;
        }

        //Selects a single item from list
        public SPListItem GetItemDetails( int id , string rootUrl, string listName)
        {
            SPList list = GetSPList(rootUrl, listName);
            return list.GetItemById(id);
        }

    }
}
