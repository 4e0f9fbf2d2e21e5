using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.WebControls;
using System.Xml;

namespace CyviVel.Features.JALVOTRASliderWPDemo
{
    /// <summary>
    /// This class handles events raised during feature activation.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("7be1027f-7129-4778-a244-a36c678ca866")]
    public class JALVOTRASliderWPDemoEventReceiver : SPFeatureReceiver
    {
        //This method will launch when feature is activated
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // Assumes the feature is site-scoped; the cast yields null for any other parent.
            SPSite thisSite = properties.Feature.Parent as SPSite;
            // Site is guaranteed to have a root web... It belongs to that site, so it is not disposed here.
            SPWeb web = thisSite.RootWeb;
            // The list is resolved by its URL under the root web, so it is found by address
            // rather than by display title.
            SPList libraryDocs = web.GetList(SPUrlUtility.CombineUrl(web.Url, "Lists/JALVOTRAPictures"));
            ProvisionListsWithXmlData(System.IO.Path.Combine(properties.Definition.RootDirectory, "PictureFolders.xml"), libraryDocs);
        }

        /// <summary>
        /// Method to provision a list from a specific provided SPList member that was defined in the XmlData for that list
        /// </summary>
        private void ProvisionListsWithXmlData(string dataFile, SPList list)
        {

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the data file are never
            // fetched.
            xDoc.XmlResolver = null;
            xDoc.Load(dataFile);

            // Only the children of the document element are walked; the root element itself never
            // becomes a folder.
            XmlNode root = xDoc.DocumentElement;
            string parentUrl = list.RootFolder.ServerRelativeUrl;
            //begin Provisioning the folders with specified items as defined in the xml.
            SetupFolders(root.ChildNodes, list, parentUrl);


        }

        /// <summary>
        /// Creates one folder per Folder element, recursing so nested elements become nested
        /// folders under the parent URL.
        /// </summary>
        private static void SetupFolders(XmlNodeList nodes, SPList list, string parentUrl)
        {
            foreach (XmlNode node in nodes)
            {
                // Element names match case-insensitively; comments, text and other elements are
                // skipped along with their subtrees.
                if (node.NodeType == XmlNodeType.Element &&
                    node.Name.Equals("Folder", StringComparison.InvariantCultureIgnoreCase))
                {
                    SPListItem folderItem = list.Items.Add(parentUrl, SPFileSystemObjectType.Folder);
                    // A Folder element without a Title attribute throws here, and the folder item
                    // created on the line above is never updated.
                    string title = node.Attributes["Title"].Value;
                    folderItem["Name"] = title;
                    folderItem.Update();

                    // The child path is built from the title, so nested folders land under the one
                    // just created.
                    if (node.HasChildNodes)
                        SetupFolders(node.ChildNodes, list, parentUrl + '/' + title);
                }
            }
        }
    }
}
