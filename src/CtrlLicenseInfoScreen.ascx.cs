/*
 * Shows the license info screen: on load it sets the message text by the installed product, with a
 * separate text for one product, and subscribes to the detail view's resources-loaded event. When
 * resources arrive, the container list is filled with them plus the page's display-info service
 * and authorization type names. This happens only if the page implements
 * IApplicationMainFormConfiguration; otherwise the list stays unfilled.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.Atlas.Resource;
using CALBEREL.GUI.Framework.Web;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    public class CtrlLicenseInfoScreen : FRWFilterControl
    {
        protected Message Message;
        protected CtrlContainerList CtrlContainerList;

        private void DetailView_ResourcesLoaded(object sender, DetailView_EventArgsResources e)
        {
            IApplicationMainFormConfiguration Form;

            if ((Form = Page as IApplicationMainFormConfiguration) != null)
            {
                CtrlContainerList.Fill(e.ResourceContainer, Form.DisplayInfoService, Form.AuthorizationObjectTypeNames);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Message.Text = ATResourceServices.GetProductInfo().GetInstalledProduct() == ATProductCALBEREL.SAF_WFServer ? ResX.Ids_LicenseInfoTextEs : ResX.Ids_LicenseInfoText;
            DetailView.ResourcesLoaded += new CALBEREL.GUI.Framework.Web.DetailView.ResourcesLoadedEventHandler(DetailView_ResourcesLoaded);
        }
    }
}
