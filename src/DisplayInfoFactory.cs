/*
 * Maps the license object-type strings of the configuration tree to help topic ids, icon paths and
 * detail-view layouts, and hooks the two license package action handlers onto an action pad. The
 * factory holds no instance state: every method is a lookup driven by the constant type keys, so
 * the methods can be called in any order. GetDetailDisplayInformation pairs each list layout with
 * the visitor that fills its rows, so a column added there also needs a matching field in that
 * visitor.
 */
namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using CALBEREL.GUI.Framework;
    using CALBEREL.GUI.Framework.Web;
    using CALBEREL.GUI.Web.ConfigurationBase;
    using CALBEREL.Atlas.Visualization;
    using CALBEREL.Atlas.Visualization.Config.License;


    #endregion

    /// <summary>
    /// Description for DisplayInfoFactory.
    /// </summary>
	public class DisplayInfoFactory 
    {       
        /// <summary>
        /// These keys are compared by exact, case-sensitive string match in every switch below.
        /// LicensePackage must stay equal to the ObjectType of
        /// ExecuteLicensePackageContainerActionHandler.
        /// </summary>
        private const string LicensePackage = "Licenses.Container.LicensePackage";
        private const string LicenseInfoUser = "Licenses.Container.LicenseInfoUser";
        private const string LicenseInfoLine = "Licenses.Container.LicenseInfoLine";
        private const string LicenseRoot = "Licenses.Container.Root";
        private const string LicenseContingents = "Licenses.Container.LicenseContingents";
        private const string SingleLicense = "Licenses.SingleLicense";

        public DisplayInfoFactory()
        {
		}

        
        /// <summary>
        /// SingleLicense shares the user help topic. A null string, LicenseRoot, LicenseContingents
        /// or any unknown type matches no case and gets the Intro topic.
        /// </summary>
        public static int GetHelpTopicId(string a_objectType)
        {
            switch (a_objectType)
            {
                case LicensePackage:
                    return (int)Constants.GUIHelpFiles.LICPackage;
                case LicenseInfoUser:
                    return (int)Constants.GUIHelpFiles.LICUser;
                case LicenseInfoLine:
                    return (int)Constants.GUIHelpFiles.LICLine;
                case SingleLicense:
                    return (int)Constants.GUIHelpFiles.LICUser;
            }
            return (int)Constants.GUIHelpFiles.Intro;
        }


        /// <summary>
        /// Returns an empty string for every action id; the id is not read.
        /// </summary>
        public string GetActionImageURL(string a_actionID)
        {
            return string.Empty;
        }


        /// Method to return the image url to the icon belonging to the license.
        /// <returns>image url</returns>
        public string GetImageURL(string a_objectType)
        {
            // The default branch covers LicenseRoot, null and any unknown type, so every call
            // yields a path.
            switch (a_objectType)
            {
                case SingleLicense :
                    return "graphics/license.gif";
                case LicensePackage :
                    return "graphics/folder_einst_licensepackage.gif";
                case LicenseContingents:
                    return "graphics/folder_einst_licensecontingents.gif";
                case LicenseInfoUser :
                    return "graphics/folder_einst_licenseuser.gif";
                case LicenseInfoLine :
                    return "graphics/folder_einst_licenseline.gif";
                default :
                    return "graphics/folder_einst_license.gif";
            }
        }


        /// Attaches all action handlers to an action pad
        /// <param name="a_actionPad">Panel representing a action pad</param>
        public void RegisterActionHandler(System.Web.UI.Page a_page, IFRWActionPad a_actionPad)
        {
            // Both handlers get the same page. The resource handler answers for
            // "Licenses.LicensePackage", a type that none of this factory's lookups name.
            a_actionPad.RegisterExecutionHandler(new ExecuteLicensePackageContainerActionHandler(a_page));
            a_actionPad.RegisterExecutionHandler(new ExecuteLicensePackageResourceActionHandler(a_page));
        }


        /// Method to return the DetailDisplayInformation object belonging to the current selection.
        /// <returns>DetailDisplayInformation object</returns>
        public FRWDetailDisplayInformation GetDetailDisplayInformation(string a_objectType)
        {
            // Each matched case builds and returns its own object. Types with no case, such as
            // LicenseContingents and SingleLicense, fall through to the final null, which callers
            // must handle.
            FRWDetailDisplayInformation displayInfo = null;
            List<FRWResourceDetailColumn> columns = new List<FRWResourceDetailColumn>();
            StringCollection serverSideColumns;

            switch (a_objectType)
            {
                case LicenseRoot:
                    // The root hides both the grid and the action list. Its content comes from the
                    // info screen control, and the dummy collector adds no rows.
                    columns.Add(new FRWResourceDetailColumn(string.Empty, 0));

                    displayInfo = new FRWDetailDisplayInformation(ResX.Ids_LicenseInfo, string.Empty, string.Empty,
                        columns, new ListCollectorDummy()); // empty visitor

                    displayInfo.FilterControl = "~/WebConfigurationLicense/CtrlLicenseInfoScreen.ascx";
                    displayInfo.ShowActionList = false;
                    displayInfo.ShowGrid = false;
                    return displayInfo;

                case LicensePackage:
                    // ListCollectorLicensePackage fills one row per leaf node with its name and
                    // ObjectData. The grid stays hidden, and the packages control is attached as
                    // an add-on rather than as a filter.
                    columns.Add(new FRWResourceDetailColumn("LicensePackage", "liclpCol1"));
                    columns.Add(new FRWResourceDetailColumn("Licenses", "liclpCol2"));

                    displayInfo = new FRWDetailDisplayInformation(ResX.Ids_LicensePackageTitle, string.Empty, string.Empty, columns, new ListCollectorLicensePackage());
                    displayInfo.FilterControl = "~/WebConfigurationLicense/CtrlLicensePackages.ascx";
                    displayInfo.FilterControlAsAddOnControl = true;
                    displayInfo.ShowGrid = false;
                    return displayInfo;

                case LicenseInfoLine:
                    columns.Add(new FRWResourceDetailColumn(ResX.Ids_LicenseInfoLineCol1, "licilCol1"));
                    columns.Add(new FRWResourceDetailColumn(ResX.Ids_LicenseInfoLineCol2, "licilCol2"));

                    displayInfo = new FRWDetailDisplayInformation(ResX.Ids_LicenseInfoLineTitle, string.Empty, string.Empty, columns, new ListCollectorLicenseLineInfo());

                    // Paging and sorting are handed to the server. ServerColumnNames gives the
                    // names the server sorts on, two here for the two display columns. This list
                    // reuses the user list's filter control.
                    displayInfo.AllowCustomPaging = true;
                    displayInfo.FilterControl = "~/WebConfigurationLicense/CtrlFilterDetailListLicenseUser.ascx";
                    displayInfo.FilterControlPosition = FRWDetailDisplayInformation.FilterControlPositions.Top;
                    displayInfo.SortByServer = true;

                    serverSideColumns = new StringCollection();
                    serverSideColumns.Add("ProductName");
                    serverSideColumns.Add("LicenseOwner");
                    displayInfo.ServerColumnNames = serverSideColumns;
                    displayInfo.ServerColumnNameForImageColumn = string.Empty;
                    return displayInfo;

                case LicenseInfoUser:
                    // The user list has three columns, and its server names add
                    // LicenseOwnerDepartment. That matches the owner and department fields
                    // ListCollectorLicenseUserInfo writes from each node's CFGLicenseUserInfo.
                    columns.Add(new FRWResourceDetailColumn(ResX.Ids_LicenseInfoUserCol1, "liciuCol1"));
                    columns.Add(new FRWResourceDetailColumn(ResX.Ids_LicenseInfoUserCol2, "liciuCol2"));
                    columns.Add(new FRWResourceDetailColumn(ResX.Ids_LicenseInfoUserCol3, "liciuCol3"));
                    string title = ResX.Ids_LicenseInfoUserTitle;
                    if (!a_objectType.Equals(LicenseInfoUser))
                        title = ResX.Ids_LicenseInfoLineTitle;

                    displayInfo = new FRWDetailDisplayInformation(title, string.Empty, string.Empty, columns, new ListCollectorLicenseUserInfo());

                    displayInfo.AllowCustomPaging = true;
                    displayInfo.FilterControl = "~/WebConfigurationLicense/CtrlFilterDetailListLicenseUser.ascx";
                    displayInfo.FilterControlPosition = FRWDetailDisplayInformation.FilterControlPositions.Top;
                    displayInfo.SortByServer = true;

                    StringCollection col = new StringCollection();
                    col.Add("ProductName");
                    col.Add("LicenseOwner");
                    col.Add("LicenseOwnerDepartment");
                    displayInfo.ServerColumnNames = col;
                    displayInfo.ServerColumnNameForImageColumn = string.Empty;
                    return displayInfo;
            }
            return null;
        }
    }
}
