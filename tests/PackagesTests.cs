/*
 * Checks how the license packages tree lists each package with its product rows: their validity
 * texts, style classes and counts. It also checks the validity summary with its links, and the
 * heading shown when there are no packages. ProductRows reads every product row of the tree as its
 * span's class and its flattened text, in page order across all packages.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConfigurationLicense.Tests
{
    [Collection("default")]
    public class PackagesTests
    {
        private readonly DefaultSite site;

        public PackagesTests(DefaultSite a_site) => site = a_site;

        private Browser OpenPackages() => site.Open().Click("License packages", "DetailViewMain");

        /// <summary>The product rows of the packages tree: css class and text.</summary>
        private static (string Css, string Text)[] ProductRows(Browser a_browser) =>
            Regex.Matches(a_browser.Html, "<img class=\"rtImg\" alt=\"\" src=\"graphics/licensepackage_product.gif\" /><span class=\"([^\"]*)\">(.*?)</span></div>")
                .Select(m => (m.Groups[1].Value.Trim(), Regex.Replace(Regex.Replace(m.Groups[2].Value, "<[^>]+>", " "), @"\s+", " ").Trim())).ToArray();

        [Fact]
        public void PackagesShowEachPackageWithItsProductsAndSelectTheFirst()
        {
            var browser = OpenPackages();
            // The first package is selected on opening, so its heading shows.
            Assert.Contains("<h2 class=\"title\">License #100234</h2>", browser.Html);
            foreach (var package in new[] { "100234", "100871", "100990" })
                Assert.Contains("<span class=\"\">" + package + "</span>", browser.Html);
            // Each of the three packages carries its own in-use caption.
            Assert.Equal(3, Regex.Matches(browser.Html, "Number of license\\(s\\) in use").Count);
            Assert.Equal(("", "Workflow Server Server Valid unlimited 1 1"), ProductRows(browser)[0]);
            Assert.DoesNotContain("Information for ungrouped product(s)", browser.Text);

            browser.Click("100871", "DetailViewMain");
            Assert.Contains("<h2 class=\"title\">License #100871</h2>", browser.Html);
        }

        [Fact]
        public void ValidityOfEachProductRow()
        {
            var rows = ProductRows(OpenPackages());
            Assert.Equal(8, rows.Length);
            // A row valid for exactly one day reads "1 day", while others read "45 days".
            Assert.Matches("^Document Viewer User Valid until \\S+, Valid for 45 days 25 12$", rows[1].Text);
            Assert.Equal("license_productodd", rows[1].Css);
            Assert.Matches("Valid until \\S+, Valid for 1 day 10 4$", rows[2].Text);
            Assert.Equal("", rows[2].Css);
            Assert.Matches("Valid until \\S+, Invalid since today 5 0$", rows[3].Text);
            // Invalid rows carry license_productwarning ahead of any odd class.
            Assert.Equal("license_productwarning license_productodd", rows[3].Css);
            // the odd style starts again with each package
            Assert.Matches("Valid until \\S+, Invalid since 1 day 5 5$", rows[4].Text);
            Assert.Equal("license_productwarning", rows[4].Css);
            Assert.Matches("Valid until \\S+, Invalid since 7 days 3 0$", rows[5].Text);
            Assert.Equal("license_productwarning license_productodd", rows[5].Css);
            // Demo products read DEMO alone, or DEMO valid until a date with the days left.
            Assert.Equal(("", "Archive Client User DEMO 2 1"), rows[6]);
            Assert.Matches("^Mail Connector User DEMO valid until \\S+, Valid for 14 days 2 0$", rows[7].Text);
        }

        [Fact]
        public void ValidityInformationWithItsLinks()
        {
            var browser = OpenPackages();
            Assert.Matches("style=\"color:red;\"[^>]*>Invalid since 7 days</a>", browser.Html);
            Assert.Contains("Expired licenses: 2, licenses about to expire: 3", browser.Text);
            Assert.Contains("Config groups with license errors: Hamburg", browser.Text);
            Assert.Contains("Your license server administrator renews the packages in March.", browser.Text);
            Assert.Contains("Two packages expire soon.", browser.Text);
            Assert.Contains("The product update license is available", browser.Text);
            Assert.Contains("/webclient : The virtual directory is not protected by SSL.", browser.Text);
            // The summary lists counts, branches with errors and site notes, including a
            // statistics file path that cannot be read.
            Assert.Contains("The statistics license file '/nonexistent/statistics.lic' could not be read.", browser.Text);

            // The config group's name links to that branch's page, which has no summary.
            browser.Click("Hamburg", "DetailViewMain");
            Assert.Contains("<h2 class=\"title\">Hamburg</h2>", browser.Html);
            Assert.DoesNotContain("Expired licenses", browser.Text);

            // After leaving for the Licenses node and returning, the red validity link still leads
            // to package 100234.
            browser = OpenPackages().Click("Licenses").Click("License packages", "DetailViewMain").Click("Invalid since 7 days");
            Assert.Contains("<h2 class=\"title\">License #100234</h2>", browser.Html);
        }
    }

    [Collection("other")]
    public class NoPackagesTests
    {
        private readonly OtherSite site;

        public NoPackagesTests(OtherSite a_site) => site = a_site;

        [Fact]
        public void WithoutPackagesTheHeadingStandsInsteadOfTheTree()
        {
            var browser = site.Open().Click("License packages", "DetailViewMain");
            // Without packages, the ungrouped heading replaces the tree, and no part of the
            // validity summary appears.
            Assert.Contains("Information for ungrouped product(s)", browser.Text);
            Assert.DoesNotContain("graphics/licensepackage.gif", browser.Html);
            Assert.DoesNotContain("Invalid since", browser.Text);
            Assert.DoesNotContain("Config groups with license errors", browser.Text);
            Assert.DoesNotContain("product update", browser.Text);
        }
    }
}
