/*
 * Fetches rendered pages as text and checks their HTML. It covers the web part's user rows with
 * the joined task and type columns, and an edit postback on the task grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace CyviVel.Tests
{
    /// <summary>
    /// Runs over HTTP against the site that stubs/web/start serves (SITE_URL) with the demo content.
    /// </summary>
    public class PageTests
    {
        static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
        static readonly HttpClient Client = new HttpClient();

        internal static string Get(string path)
        {
            // .Result blocks until the body arrives, and a non-success status makes the call
            // throw, which fails the test.
            return Client.GetStringAsync(Site + path).Result;
        }

        [Fact]
        public void WebPartShowsEachUserWithTheJoinedTask()
        {
            string page = Get("/default.aspx");
            Assert.Contains("<td>alice</td><td>Approve invoices</td><td>Monthly</td>", page);
            // carol has no matching task, so her joined task cell renders as a non-breaking space
            // rather than being left out.
            Assert.Contains("<td>carol</td><td>&nbsp;</td><td>Daily</td>", page);
        }

        [Fact]
        public void EditShowsTheClickedRowWithBothPickers()
        {
            const string path = "/_layouts/15/CyviVel/EditTaskTypeRelation.aspx";
            string page = Get(path);
            Assert.Contains("<td>bob</td><td>2</td><td>Weekly</td>", page);
            // Replays an ASP.NET postback in which Edit$1 puts grid row index 1 into edit mode.
            // The view state and event validation scraped from the first response must be posted
            // back for the server to accept it.
            Dictionary<string, string> form = new Dictionary<string, string> { { "__EVENTTARGET", "_gridTasks" }, { "__EVENTARGUMENT", "Edit$1" } };
            foreach (string field in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
                form[field] = Regex.Match(page, "name=\"" + field + "\" id=\"" + field + "\" value=\"([^\"]*)\"").Groups[1].Value;
            string edited = Client.PostAsync(Site + path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;

            string row = Regex.Match(edited, "<td>bob</td>.*?</tr>", RegexOptions.Singleline).Value;
            Assert.Equal(new[] { "1 Approve invoices", "2 Review contracts", "3 Order supplies", "1 Daily", "2 Weekly", "3 Monthly" },
                Regex.Matches(row, "value=\"(\\d+)\">([^<]*)</option>").Cast<Match>().Select(m => m.Groups[1] + " " + m.Groups[2]));
            Assert.Equal(2, Regex.Matches(edited, "<select").Count);
        }
    }
}
