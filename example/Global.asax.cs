/*
 * At application start, registers the resource manager for the module's texts under its section
 * and connects to the configuration server. The assembly attributes make the two embedded scripts
 * available as web resources.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.UI;
using CALBEREL.Atlas.Resource;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Web.ConfigurationLicense;

[assembly: WebResource("CALBEREL.GUI.Web.Configuration.Script.CtrlOlive.js", "text/javascript")]
[assembly: WebResource("CALBEREL.GUI.Web.Configuration.Script.Grid.js", "text/javascript")]

namespace CALBEREL.GUI.Web.Configuration
{
    /// <summary>
    /// The host example: registers the module's resources and connects to the configuration server.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            ATResourceServices.RegisterResourceManager(Defines.Resource.ResourceIdentifier,
                new ResourceManager(Defines.Resource.ResourceBaseName, Assembly.Load(Defines.Resource.SatelliteAssemblyBaseName)));
            // MapPath turns the virtual path in the app setting ConfigServerData into a physical
            // path before connecting.
            FRWClientConnector.Connect(Server.MapPath(ConfigurationManager.AppSettings["ConfigServerData"]));
        }
    }
}
