namespace CALBEREL.GUI.Web.ConfigurationLicense {
	static public class Defines {
		static public class Resource  {
			public const string ResourceIdentifier = "WebConfigurationLicense";
			public const string SatelliteAssemblyBaseName = "WebConfigurationLicense";
			/// <summary>
			/// The same name as the two constants above, prefixed with this file's namespace, as a
			/// ResourceManager base name is.
			/// </summary>
			public const string ResourceBaseName = "CALBEREL.GUI.Web.ConfigurationLicense.WebConfigurationLicense";
		}
	}
}
