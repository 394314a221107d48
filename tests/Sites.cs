using Xunit;

namespace WebConfigurationLicense.Tests
{
    /// <summary>The example's own data; tests here only read.</summary>
    public class DefaultSite : Site { }

    /// <summary>The other product installed, no packages, no PC-ID, no Olive setting.</summary>
    public class OtherSite : Site
    {
        public OtherSite() : base("other.xml", olive: false) { }
    }

    /// <summary>The example's data, for tests that change it.</summary>
    public class ChangingSite : Site { }

    /// <summary>The example's data, for the contingents tests that save.</summary>
    public class ContingentsSite : Site { }

    [CollectionDefinition("contingents")]
    public class ContingentsCollection : ICollectionFixture<ContingentsSite> { }

    [CollectionDefinition("default")]
    public class DefaultCollection : ICollectionFixture<DefaultSite> { }

    [CollectionDefinition("other")]
    public class OtherCollection : ICollectionFixture<OtherSite> { }

    [CollectionDefinition("changing")]
    public class ChangingCollection : ICollectionFixture<ChangingSite> { }
}
