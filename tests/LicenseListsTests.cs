/*
 * Checks the lists of licensed users and license lines: their grid rows read as text, the product
 * dropdown, sorting by column header, filtering by search text and product, and picking a node of
 * the navigation tree. The helpers post the page's whole form through one Browser. A filter chosen
 * earlier therefore stays in the posted fields and acts together with a later one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConfigurationLicense.Tests
{
    [Collection("default")]
    public class LicenseListsTests
    {
        private readonly DefaultSite site;

        public LicenseListsTests(DefaultSite a_site) => site = a_site;

        private static string[] Rows(Browser a_browser)
        {
            var grid = Regex.Match(a_browser.Html, "<table[^>]*class=\"grid\".*?</table>", RegexOptions.Singleline);
            // Only rows written as a bare tr tag are taken, and the first, the header, is skipped.
            // Each row's cells become words joined by single spaces.
            return Regex.Matches(grid.Value, "<tr>(.*?)</tr>", RegexOptions.Singleline).Skip(1)
                .Select(r => Regex.Replace(Regex.Replace(r.Groups[1].Value, "<[^>]+>", " "), @"\s+", " ").Trim()).ToArray();
        }

        /// <summary>
        /// Lists the text of every option element on the page, in page order.
        /// </summary>
        private static string[] Products(Browser a_browser) =>
            Regex.Matches(a_browser.Html, "<option[^>]*>([^<]*)</option>").Select(m => m.Groups[1].Value).ToArray();

        private static Browser Search(Browser a_browser, string a_text, string a_product = null)
        {
            // Field names carry their naming-container prefix, so they are found by their endings.
            // The product is set to the value of the option whose text matches.
            var fields = new Dictionary<string, string> { [a_browser.Field("SearchBox$Text")] = a_text };
            if (a_product != null)
                fields[a_browser.Field("DropDownListProduct")] = Regex.Match(a_browser.Html, "<option[^>]*value=\"([^\"]*)\">" + a_product + "<").Groups[1].Value;
            // The search button counts as pressed only because its name is posted. Press leaves
            // the event target empty.
            return a_browser.Press(a_browser.Field("SearchBox$Search"), fields);
        }

        private static Browser ChooseProduct(Browser a_browser, string a_product)
        {
            string dropDown = a_browser.Field("DropDownListProduct");
            // The dropdown posts back by itself, so its own name is the event target, and its new
            // value goes along with the form.
            return a_browser.PostBack(dropDown, "", new Dictionary<string, string> { [dropDown] = Regex.Match(a_browser.Html, "<option[^>]*value=\"([^\"]*)\">" + a_product + "<").Groups[1].Value });
        }

        [Fact]
        public void LicensedUsersAreListedAndSortedByColumn()
        {
            var browser = site.Open().Click("Licensed users", "DetailViewMain");
            Assert.Contains("<h2 class=\"title\">License for all users</h2>", browser.Html);
            // A user appears once for each product held, so Anna Berger is listed twice. The
            // dropdown offers the products of the listed rows plus the all-products entry, here
            // and on the license lines page.
            Assert.Equal(new[] { "Document Viewer Anna Berger Sales", "Document Viewer Carl Dietz Accounting", "Mail Connector Anna Berger Sales", "Archive Client Erik Fuchs Archive" }, Rows(browser));
            Assert.Contains("<th scope=\"col\"><a href=\"javascript:__doPostBack", browser.Html);
            Assert.Equal(4, Regex.Matches(browser.Html, "graphics/licenseuser.gif").Count);
            Assert.Equal(new[] { "(All products)", "Archive Client", "Document Viewer", "Mail Connector" }, Products(browser));

            // The first click on the header sorts ascending by the column read from each row's
            // last word, and the second click reverses the order.
            browser.Click("Leased licenses", "DetailViewMain");
            Assert.Equal(new[] { "Accounting", "Archive", "Sales", "Sales" }, Rows(browser).Select(r => r.Split(' ').Last()));
            browser.Click("Leased licenses", "DetailViewMain");
            Assert.Equal(new[] { "Sales", "Sales", "Archive", "Accounting" }, Rows(browser).Select(r => r.Split(' ').Last()));
        }

        [Fact]
        public void LicenseLinesAreListedWithTheirProducts()
        {
            var browser = site.Open().Click("License lines", "DetailViewMain");
            Assert.Contains("<h2 class=\"title\">License for work places</h2>", browser.Html);
            Assert.Equal(new[] { "Mail Connector Reception", "Archive Client Scan station", "Archive Client Mail room" }, Rows(browser));
            Assert.Equal(3, Regex.Matches(browser.Html, "graphics/licenseline.gif").Count);
            Assert.Equal(new[] { "(All products)", "Archive Client", "Mail Connector" }, Products(browser));

            ChooseProduct(browser, "Archive Client");
            Assert.Equal(new[] { "Archive Client Scan station", "Archive Client Mail room" }, Rows(browser));
            // The product filter stays while the grid is sorted, first by the Product header and
            // then by the Licences header, which puts Mail room before Scan station.
            browser.Click("Product", "DetailViewMain").Click("Licences", "DetailViewMain");
            Assert.Equal(new[] { "Archive Client Mail room", "Archive Client Scan station" }, Rows(browser));

            // the second licence line's node in the tree
            browser.PostBack("Navigation", "0_2_1");
            // The path 0_2_1 is the second child of the third child of the first root node. The
            // tree clears every other node's selection on a click, so exactly one rtSelected is
            // rendered.
            Assert.Contains("<h2 class=\"title\">Archive Client</h2>", browser.Html);
            Assert.Single(Regex.Matches(browser.Html, "rtSelected"));
        }

        [Fact]
        public void FilterByOwnerTextProductBothAndReset()
        {
            var browser = site.Open().Click("Licensed users", "DetailViewMain");
            // The search text "anna" finds "Anna", so matching ignores case.
            Search(browser, "anna");
            Assert.Equal(new[] { "Document Viewer Anna Berger Sales", "Mail Connector Anna Berger Sales" }, Rows(browser));

            ChooseProduct(browser, "Document Viewer");
            Assert.Equal(new[] { "Document Viewer Anna Berger Sales" }, Rows(browser));

            // Clearing the text keeps the product filter, so both Document Viewer rows show.
            Search(browser, "");
            Assert.Equal(new[] { "Document Viewer Anna Berger Sales", "Document Viewer Carl Dietz Accounting" }, Rows(browser));

            // Reset drops the text and the product filter together, so all four rows return.
            browser.Press(browser.Field("SearchBox$Reset"));
            Assert.Equal(4, Rows(browser).Length);
            Assert.Matches("<option selected=\"selected\" value=\"0{8}-", browser.Html);

            Search(browser, "nobody");
            Assert.Empty(Rows(browser));
            Assert.DoesNotContain("Anna Berger", browser.Text);
        }
    }
}
