namespace CALBEREL.GUI.Web.ConfigurationLicense
{
	#region Using
	using CALBEREL.Atlas.Common;
	using CALBEREL.Atlas.Visualization;
	using CALBEREL.GUI.Framework;
	using CALBEREL.GUI.Framework.Web;
	using System;
	using System.Web.UI;
	using CALBEREL.Atlas.Visualization.Config.License;
	#endregion

	/// <summary>
	/// Action handler for the license package container.
	/// </summary>
	public class ExecuteLicensePackageContainerActionHandler : FRWActionExecutionHandlerWeb
	{
        /// <param name="a_page">page object</param>
        public ExecuteLicensePackageContainerActionHandler(Page a_page) : base(a_page)
		{
		}

        /// <summary>
        /// Gets Object Type
        /// </summary>
        public override string ObjectType
        {
            get { return "Licenses.Container.LicensePackage"; }
        }


        /// <summary>
        /// executes an action for the license package container.
        /// </summary>
        /// <param name="a_avObject">_</param>
        /// <param name="a_actionID">_</param>
        /// <returns>true: action is known / false: action not known</returns>
        public override bool ExecuteAction(IATVisualObject a_avObject, string a_actionID)
        {
            switch (a_actionID)
            {
                // Adding a package and the online license dialog each open a control in the detail
                // view; the dialog does the work, so true only means the action was recognised.
                case "Action.License.AddPackage":
                    DetailView.ShowDialog("~/WebConfigurationLicense/CtrlLicenseAddPackage.ascx", "Action.License.AddPackage");
                    break;
                case "Action.License.Olive":
                    DetailView.ShowDialog("~/WebConfigurationLicense/CtrlOlive.ascx", "Action.License.Olive");
                    break;
                // Returning false lets the framework try other handlers or report the action as
                // unknown.
                default :
                    return false;
            }

            return true;
        }
	}
}
