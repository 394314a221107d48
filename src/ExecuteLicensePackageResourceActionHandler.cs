/*
 * Handles the remove action for one license package. It builds a CFGLicensePackageParm from the
 * selected object, runs the action through the page's utility service, and passes the result on
 * for evaluation together with a success message and a refresh callback. Any other action id
 * returns false.
 */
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
	/// Action handler for a single license package.
	/// </summary>
	public class ExecuteLicensePackageResourceActionHandler : FRWActionExecutionHandlerWeb
	{
		/// <param name="a_page">page object</param>
        public ExecuteLicensePackageResourceActionHandler(Page a_page)
			: base(a_page)
		{
		}

		/// <summary>
        /// Gets Object Type
		/// </summary>
		public override string ObjectType
		{
            // This key names a single package, unlike the container key
            // "Licenses.Container.LicensePackage" used by the container handler.
            get { return "Licenses.LicensePackage"; }
        }


        /// <summary>
        /// executes an action for a license package.
        /// </summary>
        /// <param name="a_avObject">_</param>
        /// <param name="a_actionID">_</param>
        /// <returns>true: action is known / false: action not known</returns>
        public override bool ExecuteAction(IATVisualObject a_avObject, string a_actionID)
        {
            // A new utility service bound to the current page is created on each call.
            FRWActionUtilServiceWeb utilService = new FRWActionUtilServiceWeb(this.Page);

            switch (a_actionID)
            {
                case "Action.License.RemovePackage":
                    CFGLicensePackageParm param = new CFGLicensePackageParm();
                    // The package is identified to the action by the visual object's Description,
                    // not by its ID.
                    param.LicenseNumber = a_avObject.Description;
                    IATVisualResultObject result = utilService.ExecuteAction(a_avObject, "Action.License.RemovePackage", param);
                    utilService.EvalActionResult(result, ResX.Ids_LicenseRemovePackageSuccess(a_avObject.Name),
                        delegate()
                        {
                            // The callback refreshes the tree first, then the detail list if a
                            // detail view exists. The null check keeps the callback from failing
                            // on a page without one.
                            RefreshTree();
                            if (DetailView != null)
                            {
                                DetailView.RefreshDetailDatas();
                                DetailView.ShowDetailView(false, false);
                            }
                        });
                    break;
                default:
                    return false;
            }

            return true;
        }
	}
}
