/*
 * Drives the license contingents settings page through a Browser. The helpers open the settings
 * grid, read its rows as plain text and put a branch row into edit mode. They send the edited
 * values through the UpdatePanel's asynchronous postback and switch the enabled and disabled
 * radios. Every helper works on and returns the same Browser, whose Html each postback replaces,
 * so assertions after a helper call read the new page. The tests use the site given to the
 * "contingents" collection, and the saving tests change its stored settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConfigurationLicense.Tests
{
    [Collection("contingents")]
    public class ContingentsTests
    {
        private readonly ContingentsSite site;

        public ContingentsTests(ContingentsSite a_site) => site = a_site;

        /// <summary>
        /// Both clicks search only from the first element whose id starts with DetailViewMain
        /// onward, so matching links earlier on the page are skipped.
        /// </summary>
        private Browser OpenSettings() => site.Open().Click("License contingents", "DetailViewMain").Click("License contingents settings");

        /// <summary>The settings grid's rows: the branch's name (or the summary row's label) and the counts.</summary>
        private static string[] Rows(Browser a_browser) =>
            Regex.Matches(Regex.Match(a_browser.Html, "<table[^>]*class=\"fieldset\".*?</table>", RegexOptions.Singleline).Value, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
                .Select(r => Regex.Replace(Regex.Replace(r.Groups[1].Value, "Contingent information.*?skipping\\.|<[^>]+>|&nbsp;", " "), @"\s+", " ").Trim()).ToArray();

        /// <summary>
        /// The first match takes the postback target, the grid's unique id, from the Edit link that
        /// sits just before the branch's bold name. The second match takes that link's argument,
        /// such as Edit$2.
        /// </summary>
        private static Browser Edit(Browser a_browser, string a_branch) =>
            a_browser.PostBack(Regex.Match(a_browser.Html, "__doPostBack\\(&#39;([^&]*GridViewContingentConfiguration)&#39;,&#39;(Edit\\$\\d+)&#39;\\)\">&nbsp;</a></td><td>[^<]*<a[^>]*><strong[^>]*>" + a_branch).Groups[1].Value,
                Regex.Match(a_browser.Html, "(Edit\\$\\d+)&#39;\\)\">&nbsp;</a></td><td>[^<]*<a[^>]*><strong[^>]*>" + a_branch).Groups[1].Value);

        /// <summary>Presses the edited row's update button, which lies in the UpdatePanel; gives the delta response.</summary>
        private static string Apply(Browser a_browser, params string[] a_values)
        {
            // Collects the names of all text inputs on the page in document order, and the values
            // are matched to them by position.
            var names = Regex.Matches(a_browser.Html, "<input type=\"text\" value=\"[^\"]*\" name=\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();
            // Zip stops at the shorter list, so text boxes beyond the given values keep the values
            // the page already shows.
            var fields = names.Zip(a_values).ToDictionary(p => p.First, p => p.Second);
            // Posts the update link's target asynchronously with an empty argument. AsyncPostBack
            // also merges the returned panels into the browser's Html, which is why Rows(browser)
            // sees the change afterwards.
            return a_browser.AsyncPostBack(Regex.Match(a_browser.Html, "class=\"command command_update\" href=\"javascript:__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value, "", fields);
        }

        private static Browser Choose(Browser a_browser, string a_radio)
        {
            // The radio's postback call sits in a script string inside an attribute, so each of
            // its quotes appears as a backslash followed by &#39;. The captured target is the
            // control name ending in the radio's id.
            string target = Regex.Match(a_browser.Html, "__doPostBack\\(\\\\&#39;([^\\\\]*" + a_radio + ")\\\\&#39;").Groups[1].Value;
            // The radio group's field, whose name ends in $Contingents, is posted with the chosen
            // radio's id as its value.
            return a_browser.PostBack(target, "", new Dictionary<string, string> { [a_browser.Field("$Contingents")] = a_radio });
        }

        [Fact]
        public void EditingABranchUpdatesTheSumAndSavingStoresIt()
        {
            var browser = OpenSettings();
            // Row 0 holds the valid license counts and row 1 their sum over the branches. In the
            // third column, 17 configured exceeds 12 valid, so that cell carries the warning
            // class.
            Assert.Equal("Number of all valid product licenses 1 25 12 7", Rows(browser)[0]);
            Assert.Equal("Sum of all branches' contingents 0 25 17 0", Rows(browser)[1]);
            Assert.Contains("<td class=\"licensecontingent_warning\">17</td>", browser.Html);
            Assert.Matches("<strong class=\"licensecontingent_warning\">Hamburg</strong></a></td><td class=\"branchproductstate\"><img title=\"The branch", browser.Html);
            Assert.Matches("<strong>Berlin</strong></a></td><td class=\"branchproductstate\">&nbsp;</td>", browser.Html);

            // Setting Berlin to 1 18 6 0 moves the sum from 0 25 17 0 to 1 23 19 0, so Berlin's
            // row read 0 20 4 0 before. The new 1 does not exceed the one valid license and gets
            // no warning, while 19 over 12 does.
            Apply(Edit(browser, "Berlin"), "1", "18", "6", "0");
            Assert.Equal(new[] { "Sum of all branches' contingents 1 23 19 0", "Berlin 1 18 6 0" }, Rows(browser).Skip(1).Take(2));
            Assert.Contains("<td class=\"licensecontingent_warning\">19</td>", browser.Html);
            Assert.DoesNotContain("<td class=\"licensecontingent_warning\">1</td>", browser.Html);

            // Reopening the settings afterwards proves the edit was stored, not just kept in the
            // page's view state.
            browser.Click("Save", "DetailViewMain_Dialog1_PushButtonBar");
            Assert.Contains("class=\"success\">OK</span>", browser.Html);
            Assert.Equal("Berlin 1 18 6 0", Rows(OpenSettings())[2]);
        }

        [Fact]
        public void InvalidValuesAreRefusedAndTheRowStaysInEdit()
        {
            var browser = Edit(OpenSettings(), "Hamburg");
            // The return value is the raw delta, so the error is looked for in its updatePanel
            // entry for UpdatePanelMessage. The update command still being on the page means the
            // row stayed in edit mode.
            Assert.Contains("|updatePanel|UpdatePanelMessage|<span id=\"LabelMessage\" class=\"error\">The value &#39;&quot;five&quot;&#39; is invalid. Please enter a valid amount.", Apply(browser, "0", "five", "13", "0"));
            Assert.Contains("command command_update", browser.Html);

            Assert.Contains("class=\"error\">There were invalid values: &quot;-1&quot;, &quot;x&quot;.\nPlease change them to a whole number, or click the &#39;Okay&#39; button again", Apply(browser, "0", "-1", "x", "0"));
            Assert.Contains("command command_update", browser.Html);
            // Nothing was taken: the sum row is still the second row, and no Hamburg row reads as
            // if "five" had become 5.
            Assert.Equal("Sum of all branches' contingents", Rows(browser)[1].Substring(0, 32));
            Assert.DoesNotContain("Hamburg 0 5 13 0", Rows(browser));
        }

        [Fact]
        public void DisablingIsSavedAndHidesTheGrid()
        {
            // Choosing the disabled radio posts back at once and hides the fieldset grid before
            // anything is saved.
            var browser = Choose(OpenSettings(), "RadioButtonDisabled");
            Assert.DoesNotContain("class=\"fieldset\"", browser.Html);
            browser.Click("Save", "DetailViewMain_Dialog1_PushButtonBar");
            Assert.Contains("class=\"success\">OK</span>", browser.Html);

            browser = OpenSettings();
            Assert.Matches("id=\"[^\"]*RadioButtonDisabled\" type=\"radio\" [^>]*checked=\"checked\"", browser.Html);
            Assert.DoesNotContain("class=\"fieldset\"", browser.Html);

            // Turning contingents back on and saving shows the grid again, with the valid count,
            // the sum and the branch rows.
            Choose(browser, "RadioButtonEnabled").Click("Save", "DetailViewMain_Dialog1_PushButtonBar");
            Assert.Equal(4, Rows(OpenSettings()).Length);
        }

        [Fact]
        public void BranchContingentsOpenFromTheSettingsAndReturn()
        {
            // Each dialog opened on top gets the next number in its id. So the settings are
            // Dialog1, Hamburg Dialog2, the settings again Dialog3 and Hamburg again Dialog4,
            // whose Close returns to the settings without the branch's numbers.
            var browser = OpenSettings().Click("Hamburg", "DetailViewMain_Dialog1");
            Assert.Contains("<h2 class=\"title\">Hamburg</h2>", browser.Html);
            Assert.Contains("<td>Mail Connector</td><td>12 / 13</td>", browser.Html);
            Assert.Contains("<th scope=\"col\">Available / configured</th>", browser.Html);
            Assert.Matches("<details class=\"help\"><summary>Help</summary><iframe srcdoc=\"[^\"]*&lt;h2>License contingents of the branch", browser.Html);

            browser.Click("License contingents settings", "DetailViewMain_Dialog2");
            Assert.Contains("<h2 class=\"title\">License contingents settings</h2>", browser.Html);
            browser.Click("Hamburg", "DetailViewMain_Dialog3").Click("Close", "DetailViewMain_Dialog4");
            Assert.Contains("<h2 class=\"title\">License contingents settings</h2>", browser.Html);
            Assert.DoesNotContain("12 / 13", browser.Html);
        }
    }
}
