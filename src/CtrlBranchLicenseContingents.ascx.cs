/*
 * Shows one branch's licence contingents as a two-column grid: for each product, the valid count
 * from the licence packages over the count configured for the branch. The parameter is read in
 * InitializeCtrl, which the base class calls during load before Page_Load and the data binding.
 * The header's close returns from the dialog, and either settings button opens the settings
 * sub-dialog for the same object.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework.Web;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    /// <summary>
    /// Lizenzkontingente einer Niederlassung: je Produkt die verfügbaren und die konfigurierten Lizenzen.
    /// </summary>
    public class CtrlBranchLicenseContingents : CtrlPerformAction
    {
        #region Fields

        CFGLicenseContingentsParam param;

        protected CtrlDetailHeader CtrlDetailHeader;
        protected UpdatePanel UpdatePanelBranchLicenseContingents;
        protected GridView GridViewBranchLicenseContingents;
        protected PushButtonBar PushButtonBar;
        protected PushButtonBarButton PushButtonBarButtonSettingsContingents;
        protected PushButton PushButtonLicenseContingentsSettings;

        #endregion

        #region Methods

        /// <summary>
        /// Initialisiert das Steuerelement.
        /// </summary>
        protected override void InitializeCtrl()
        {
            // The adapter fetches the parameter from the server on the first call for this dialog
            // and reuses the session copy on later postbacks.
            param = (CFGLicenseContingentsParam)ActionAdapter.GetParam();

            var table = param.ContingentConfiguration.Tables[0];
            // Row ...0001 holds the valid count of each product from the license packages.
            var validProductCountRow = table.Rows.Find("00000000-0000-0000-0000-000000000001");
            // Rows.Find looks up the branch by the table's primary key, using the id of the object
            // the dialog was opened for.
            var branchRow = table.Rows.Find(ObjectInfo.ID);

            CtrlDetailHeader.Title = (string)branchRow["BranchName"];

            // For example, with columns ProductCode_0 and ProductCode_1 there are two rows. If the
            // branch's ProductCode_0 is 5, Products[5] names the product, and counts of 10 and 4
            // read "10 / 4".
            var contingents = new DataTable();
            contingents.Columns.Add(ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_Produktbezeichnung);
            contingents.Columns.Add(ResX.Ids_CtrlBranchLicenseContingents_HtmlContent_VerfügbarKonfiguriert);

            // The product columns carry the suffix 0, 1, ... up to the last product.
            for (int i = 0; table.Columns.Contains("ProductCode_" + i); i++)
                contingents.Rows.Add(param.Products[(int)branchRow["ProductCode_" + i]], validProductCountRow["ConfiguredLicenseCount_" + i] + " / " + branchRow["ConfiguredLicenseCount_" + i]);

            // Binding happens in the base class's DataBind after load, not here.
            GridViewBranchLicenseContingents.DataSource = contingents;
        }

        private void ShowSettings()
        {
            DetailView.ShowSubDialog("~/WebConfigurationLicense/CtrlLicenseContingentsSettings.ascx", "Action.LicenseContingents.Settings", ObjectInfo);
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            PushButtonBarButtonSettingsContingents.Text = ResX.Ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title;

            CtrlDetailHeader.CloseDialog += new EventHandler(CtrlDetailHeader_CloseDialog);
            PushButtonBar.Click += new EventHandler(PushButtonBar_Click);
            PushButtonLicenseContingentsSettings.Click += new EventHandler(PushButtonLicenseContingentsSettings_Click);
        }

        private void CtrlDetailHeader_CloseDialog(object sender, EventArgs e)
        {
            DetailView.Return();
        }

        private void PushButtonBar_Click(object sender, EventArgs e)
        {
            // Only the settings button reacts; clicks on any other bar button are ignored.
            if (((PushButtonBarButton)sender).ID == "PushButtonBarButtonSettingsContingents")
                ShowSettings();
        }

        private void PushButtonLicenseContingentsSettings_Click(object sender, EventArgs e)
        {
            ShowSettings();
        }

        #endregion
    }
}
