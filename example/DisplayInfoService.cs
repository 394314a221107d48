/*
 * Answers the display information service by passing each request to one display info factory
 * created with the service. Image URLs and detail display information come from that instance, and
 * help topic ids come from a static call.
 */
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using CALBEREL.GUI.Web.ConfigurationLicense;

namespace CALBEREL.GUI.Web.Configuration
{
    /// <summary>
    /// The host's display information service, answered by the licence module's factory.
    /// </summary>
    public class DisplayInfoService : IFRWDisplayInfoService
    {
        private readonly DisplayInfoFactory factory = new DisplayInfoFactory();

        public string GetImageURL(string a_objectType)
        {
            return factory.GetImageURL(a_objectType);
        }

        public int GetHelpTopicId(string a_objectType)
        {
            return DisplayInfoFactory.GetHelpTopicId(a_objectType);
        }

        public FRWDetailDisplayInformation GetDetailDisplayInformation(string a_objectType)
        {
            return factory.GetDetailDisplayInformation(a_objectType);
        }
    }
}
