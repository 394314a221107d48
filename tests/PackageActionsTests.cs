/*
 * Exercises the dialogs of the license packages page. These cover importing a package file, the
 * Olive licensing page for this server's PC-ID and removing packages. They also cover how the
 * dialogs read when the site lacks the Olive setting and a PC-ID. Each class uses the site of its
 * collection, and the removal test runs on the "changing" site.
 */
using System.Net.Http;
using System.Text;
using Xunit;

namespace WebConfigurationLicense.Tests
{
    [Collection("default")]
    public class PackageActionsTests
    {
        private readonly DefaultSite site;

        public PackageActionsTests(DefaultSite a_site) => site = a_site;

        private Browser OpenPackages() => site.Open().Click("License packages", "DetailViewMain");

        [Fact]
        public void ImportDialogShowsThePcIdAndKeepsOpenUntilCancelled()
        {
            // Add license package is clicked with no within id, so the first link with that text
            // anywhere on the page is used.
            var browser = OpenPackages().Click("Add license package");
            Assert.Contains("Add more license packages", browser.Text);
            Assert.Contains("PC-ID : PC-4F2A-9C31-77D0", browser.Text);
            // The dialog links to the Olive page with the PC-ID as the h parameter, the same
            // address the Olive test fetches.
            Assert.Contains("olive/Default.aspx?h=PC-4F2A-9C31-77D0\"", browser.Html);
            Assert.Contains("License file :", browser.Text);
            Assert.DoesNotContain("Valid unlimited", browser.Text);

            // Importing with no file leaves the dialog open with an error, and the PC-ID still
            // showing proves the dialog stayed.
            browser.Click("Import", "DetailViewMain");
            Assert.Contains("<span id=\"LabelMessage\" class=\"error\">License file is missing or invalid!</span>", browser.Html);
            Assert.Contains("PC-4F2A-9C31-77D0", browser.Text);

            // The bytes are posted in the LicenseFile field as license.xml, and the server refuses
            // the package for this server.
            browser.Click("Import", "DetailViewMain", browser.Field("LicenseFile"), Encoding.UTF8.GetBytes("<License number=\"1\" />"));
            Assert.Contains("class=\"error\">The license package was refused: it is not valid for this server.", browser.Html);
            Assert.Contains("PC-4F2A-9C31-77D0", browser.Text);

            // Cancel, and in the next step Close, leave the dialog and bring back the packages
            // list with its Valid unlimited entry.
            browser.Click("Cancel", "DetailViewMain");
            Assert.DoesNotContain("PC-4F2A-9C31-77D0", browser.Text);
            Assert.Contains("Valid unlimited", browser.Text);

            browser.Click("Add license package").Click("Close", "DetailViewMain");
            Assert.DoesNotContain("PC-4F2A-9C31-77D0", browser.Text);
            Assert.Contains("Valid unlimited", browser.Text);
        }

        [Fact]
        public void OliveDialogShowsTheLicensingSiteForThisPcId()
        {
            var browser = OpenPackages().Click("Olive");
            Assert.Contains("Package for subsequent import Your license file was provided for subsequent import.", browser.Text);
            Assert.Contains("License Olive message body", browser.Text);
            Assert.Contains("\"hardwareId\":\"PC-4F2A-9C31-77D0\"", browser.Html);
            // The dialog's script data holds the Olive page's address on the loopback port the
            // test host chose.
            Assert.Matches("\"uri\":\"(http://127.0.0.1:\\d+/olive/Default.aspx)\"", browser.Html);
            Assert.Contains("<iframe", browser.Html);
            Assert.DoesNotContain("SetLicPackOlive", browser.Text);

            // Fetches the Olive page directly, outside the browser's session, with the PC-ID as h.
            string olive = new HttpClient().GetStringAsync(site.Url + "olive/Default.aspx?h=PC-4F2A-9C31-77D0").Result;
            Assert.Contains("PC-ID: <strong id=\"pcid\">PC-4F2A-9C31-77D0</strong>", olive);
            Assert.Contains("No license file can be issued", olive);

            browser.Click("Close", "DetailViewMain");
            Assert.DoesNotContain("License Olive message body", browser.Text);
            Assert.Contains("Valid unlimited", browser.Text);
        }
    }

    [Collection("changing")]
    public class RemovePackageTests
    {
        private readonly ChangingSite site;

        public RemovePackageTests(ChangingSite a_site) => site = a_site;

        [Fact]
        public void RemovingPackagesUntilNoneIsLeft()
        {
            var browser = site.Open().Click("License packages", "DetailViewMain");
            // A second Browser has its own cookies and so its own session, and it opens package
            // 100871 before the first browser removes it.
            var stale = site.Open().Click("License packages", "DetailViewMain").Click("100871", "DetailViewMain");

            browser.Click("100871", "DetailViewMain").Click("Remove license package");
            Assert.Contains("class=\"success\">License package #100871 has been removed from database.", browser.Html);
            Assert.DoesNotContain(">100871<", browser.Html);
            Assert.Contains("<h2 class=\"title\">License #100234</h2>", browser.Html);

            // a page that still shows the removed package gets the server's error
            stale.Click("Remove license package");
            Assert.Contains("class=\"error\">License package #100871 does not exist.", stale.Html);

            // The two further removals take 100234 and then the last package, 100990. After that
            // the ungrouped heading stands in place of the tree.
            browser.Click("Remove license package").Click("Remove license package");
            Assert.Contains("License package #100990 has been removed from database.", browser.Text);
            Assert.Contains("Information for ungrouped product(s)", browser.Text);
            Assert.DoesNotContain(">100234<", browser.Html);
        }
    }

    [Collection("other")]
    public class PackageActionsWithoutSettingsTests
    {
        private readonly OtherSite site;

        public PackageActionsWithoutSettingsTests(OtherSite a_site) => site = a_site;

        [Fact]
        public void WithoutOliveSettingAndPcIdTheDialogsSaySo()
        {
            // This site has no SetLicPackOlive setting, so the Olive dialog says so and its script
            // data carries an empty address.
            var browser = site.Open().Click("License packages", "DetailViewMain").Click("Olive");
            Assert.Contains("The parameter 'SetLicPackOlive' is not available in the web.config!", browser.Text);
            Assert.Contains("\"uri\":\"\"", browser.Html);

            browser.Click("Close", "DetailViewMain").Click("Add license package");
            // Without a PC-ID, the import dialog shows a request for one where the PC-ID would
            // stand.
            Assert.Contains("PC-ID : PC-ID is not available. To write license file please provide correct PC-ID first!", browser.Text);
        }
    }
}
