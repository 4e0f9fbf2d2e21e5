/*
 * Checks the picture-folder feature in two ways. Over HTTP, it checks that the activation page
 * names both slider folders. Directly, it checks that the event receiver reads PictureFolders.xml
 * from the feature directory and creates folder items in the JALVOTRAPictures list of the site it
 * is given.
 */
using System;
using System.IO;
using System.Linq;
using CyviVel.Features.JALVOTRASliderWPDemo;
using Microsoft.SharePoint;
using Xunit;

namespace CyviVel.Tests
{
    public class FeatureTests
    {
        [Fact]
        public void ActivationPageListsTheProvisionedFolders()
        {
            string page = PageTests.Get("/_layouts/15/ActivateFeature.aspx");
            Assert.Contains("/Lists/JALVOTRAPictures/Slider Images", page);
            Assert.Contains("/Lists/JALVOTRAPictures/Slider Thumbnails", page);
        }

        [Fact]
        public void ReceiverNestsFoldersAndSkipsOtherNodes()
        {
            ModelTests.UseContent("<Site><List Title='JALVOTRAPictures' Url='Lists/JALVOTRAPictures'/></Site>");
            string feature = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Only A and A/B are expected. The commented-out C is not an element, and D sits under
            // a non-folder node, so the receiver must skip both.
            File.WriteAllText(Path.Combine(feature, "PictureFolders.xml"),
                "<Folders><folder Title='A'><Folder Title='B'/><!-- <Folder Title='C'/> --><Other><Folder Title='D'/></Other></folder></Folders>");
            SPSite site = new SPSite("http://site");
            new JALVOTRASliderWPDemoEventReceiver().FeatureActivated(new SPFeatureReceiverProperties
            {
                Feature = new SPFeature { Parent = site },
                Definition = new SPFeatureDefinition { RootDirectory = feature }
            });
            Assert.Equal(new[] { "/Lists/JALVOTRAPictures/A", "/Lists/JALVOTRAPictures/A/B" },
                site.RootWeb.Lists["JALVOTRAPictures"].Items.Cast<SPListItem>().Select(item => item.FolderUrl + "/" + item["Name"]));
        }
    }
}
