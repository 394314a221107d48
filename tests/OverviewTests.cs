/*
 * Checks the text of the Licenses start page on the default site, with its links to each license
 * container. It also checks that another installed product's site shows its own text instead of
 * the license management text.
 */
using Xunit;

namespace WebConfigurationLicense.Tests
{
    [Collection("default")]
    public class OverviewTests
    {
        private readonly DefaultSite site;

        public OverviewTests(DefaultSite a_site) => site = a_site;

        [Fact]
        public void LicensesNodeShowsTextAndLinksToEachContainer()
        {
            var browser = site.Open();
            Assert.Contains("License information", browser.Text);
            Assert.Contains("License management", browser.Text);
            foreach (var container in new[] { "License packages", "Licensed users", "License lines", "License contingents" })
                Assert.Contains(container, browser.Text);

            // Opening a container replaces the start text with the container's page and its help
            // topic.
            browser.Click("License contingents", "DetailViewMain");
            Assert.Contains("<h2 class=\"title\">License contingents</h2>", browser.Html);
            Assert.Contains("Help topic 1", browser.Text);
            Assert.DoesNotContain("License management", browser.Text);
        }
    }

    [Collection("other")]
    public class OtherProductTests
    {
        private readonly OtherSite site;

        public OtherProductTests(OtherSite a_site) => site = a_site;

        [Fact]
        public void OtherInstalledProductGetsItsOwnText()
        {
            var browser = site.Open();
            Assert.Contains("Electronic Software Distribution", browser.Text);
            Assert.DoesNotContain("License management", browser.Text);
        }
    }
}
