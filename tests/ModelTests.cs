/*
 * Tests the list helper against XML content that UseContent writes to a temporary file and names
 * in SP_CONTENT. SPSite reads that file when it is constructed, so each test sets its content
 * first.
 */
using System;
using System.IO;
using System.Linq;
using CyviVel.Model;
using Microsoft.SharePoint;
using Xunit;

// The tests share the SP_CONTENT variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyviVel.Tests
{
    public class ModelTests
    {
        internal static void UseContent(string xml)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            Environment.SetEnvironmentVariable("SP_CONTENT", file);
        }

        [Fact]
        public void ReadsItemsOfAListByName()
        {
            UseContent("<Site><List Title='Types' Url='Lists/Types'><Item ID='1' Title='Daily'/><Item ID='2' Title='Weekly'/></List></Site>");
            JALVOTRAUtility utility = new JALVOTRAUtility();
            // Items are found by their ID attribute, so ID 2 gives Weekly, and GetAllItems keeps
            // document order.
            Assert.Equal("Weekly", utility.GetItemDetails(2, "http://site", "Types")["Title"]);
            Assert.Equal(new[] { "Daily", "Weekly" },
                utility.GetAllItems("http://site", "Types").Cast<SPListItem>().Select(item => (string)item["Title"]));
        }

        [Fact]
        public void UnknownListFailsWithItsName()
        {
            UseContent("<Site/>");
            // Assert.Throws accepts only the exact Exception type, not a subclass, and the message
            // must name the missing list.
            Exception error = Assert.Throws<Exception>(() => new JALVOTRAUtility().GetSPList("http://site", "Missing"));
            Assert.Equal("Can not find List 'Missing'", error.Message);
        }
    }
}
