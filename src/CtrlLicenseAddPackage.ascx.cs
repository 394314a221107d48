/*
 * Imports a license package file in a modal detail step: the posted file's name and text go into
 * the action parameter and the license action runs. Cancel and import arrive either from the
 * detail header's close and save events or from the push-button bar, and both routes end in Cancel
 * and ExecuteAction. InitializeCtrl hides the detail view's add-on controls, which Cancel shows
 * again. On postback it also fills in the hardware ID and a link built from the configured Olive
 * URI.
 */
using CALBEREL.Atlas;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using System;
using System.Web;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    public class CtrlLicenseAddPackage : CtrlPerformAction, IPerformActionModal
    {
        protected CtrlDetailHeader CtrlDetailHeader;
        protected Telerik.Web.UI.RadPanelBar RadPanelBar;
        protected Telerik.Web.UI.RadPanelItem RadPanelItemOlive;
        protected System.Web.UI.WebControls.Label LabelOlive;
        protected System.Web.UI.WebControls.HyperLink HyperLinkOlive;
        protected System.Web.UI.WebControls.Label LabelHardwareId;
        protected System.Web.UI.HtmlControls.HtmlGenericControl SpanHardwareId;
        protected Telerik.Web.UI.RadPanelItem RadPanelItemImport;
        protected System.Web.UI.WebControls.Label LabelLicenseFile;
        protected System.Web.UI.HtmlControls.HtmlInputFile LicenseFile;
        protected PushButtonBar PushButtonBar;
        protected PushButtonBarButton PushButtonBarButtonImport;
        protected PushButtonBarButton PushButtonBarButtonCancel;

        /// <summary>
        /// Restores the add-on controls hidden in InitializeCtrl before leaving, so the surrounding
        /// view gets them back.
        /// </summary>
        private void Cancel()
        {
            DetailView.Find(this).ShowAddOnControl();
            DetailView.Return();
        }

        private void ExecuteAction()
        {
            // Check if the browser sent a file, and if the file has content
            HttpPostedFile HPF = null;
            // The file is captured inside the condition. A missing upload, or one with zero
            // length, shows the missing-file error instead of running the action.
            if (LicenseFile.PostedFile != null && (HPF = LicenseFile.PostedFile).ContentLength > 0)
            {
                // Import the received file
                CFGLicensePackageParm Param = (CFGLicensePackageParm)ActionAdapter.GetParam();
                // Disposing the reader at the end of the block also disposes the upload stream.
                using (System.IO.BinaryReader Reader = new System.IO.BinaryReader(HPF.InputStream))
                {
                    // GetFileName keeps only the name part of what the browser sent; that name
                    // also appears in the success message.
                    Param.LicenseFileName = System.IO.Path.GetFileName(HPF.FileName);
                    Param.LicenseXml = new string(Reader.ReadChars(HPF.ContentLength));
                    EvalActionResultAndReturn(ActionAdapter.ExecuteAction(true), ResX.Ids_ImportLicensePackageSuccess(Param.LicenseFileName));
                }
            }
            else
            {
                ShowError(ResX.Ids_ImportLicensePackageErrorMissingFile);
            }
        }

        protected override void InitializeCtrl()
        {
            // Set Helpid from Detail
            CtrlDetailHeader.HelpTopicId = 194;

            ActionAdapter.SetParamInfo("FileName", new FRWMappingLabel(LabelLicenseFile));

            // Hide toplevel buttons
            DetailView.Find(this).HideAddOnControl();

            // The hardware ID and the link are filled only on postbacks; the first request shows
            // the markup defaults.
            if (IsPostBack)
            {
                string HardwareId = ((CFGLicensePackageParm)ActionAdapter.GetParam()).HardwareId;
                if (ConfigurationBase.AppSettings.OliveUri != null)
                {
                    // The hardware ID is URL-encoded into the h query argument so its characters
                    // cannot break the query, and the link text is the bare URI. With no URI
                    // configured, the link is left unchanged.
                    HyperLinkOlive.NavigateUrl = ConfigurationBase.AppSettings.OliveUri.AbsoluteUri + "?h=" + CALBEREL.GUI.Framework.Web.Services.HttpUtility.UrlEncode(HardwareId);
                    HyperLinkOlive.Text = ConfigurationBase.AppSettings.OliveUri.AbsoluteUri;
                }
                // A null or empty hardware ID shows a resource text instead of a blank span.
                SpanHardwareId.InnerText = string.IsNullOrEmpty(HardwareId) ? ResX.Ids_HardwareIdMissing : HardwareId;
            }
        }

        private void CtrlDetailHeader_CloseDialog(object sender, EventArgs e)
        {
            Cancel();
        }

        private void CtrlDetailHeader_SaveDialog(object sender, EventArgs e)
        {
            ExecuteAction();
        }

        /// <summary>
        /// Handlers are attached on every load because subscriptions do not survive between
        /// requests, and Load runs before postback events are raised.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CtrlDetailHeader.CloseButton.ToolTip = ResX.Ids_ButtonCancel;
            CtrlDetailHeader.SaveButton.ToolTip = ResX.Ids_ButtonImport;
            CtrlDetailHeader.Title = ResX.Ids_CtrlLicenseAddPackage_CtrlDetailHeader_Title;
            CtrlDetailHeader.Description = ResX.Ids_CtrlLicenseAddPackage_CtrlDetailHeader_Description;
            LabelHardwareId.Text = ResX.Ids_CtrlLicenseAddPackage_LabelHardwareId_Text;
            LabelOlive.Text = ResX.Ids_CtrlLicenseAddPackage_LabelOlive_Text;
            PushButtonBarButtonCancel.Text = ResX.Ids_ButtonCancel;
            PushButtonBarButtonImport.Text = ResX.Ids_ButtonImport;
            RadPanelItemImport.Text = ResX.Ids_CtrlLicenseAddPackage_RadPanelItemImport_Text;
            RadPanelItemOlive.Text = ResX.Ids_CtrlLicenseAddPackage_RadPanelItemOlive_Text;

            CtrlDetailHeader.SaveDialog += new EventHandler(CtrlDetailHeader_SaveDialog);
            CtrlDetailHeader.CloseDialog += new EventHandler(CtrlDetailHeader_CloseDialog);
            PushButtonBar.Click += new EventHandler(PushButtonBar_Click);
        }

        private void PushButtonBar_Click(object sender, EventArgs e)
        {
            PushButtonBarButton PushButtonBarButton = (PushButtonBarButton)sender;
            // Dispatches by control ID; a click from any other button does nothing.
            switch (PushButtonBarButton.ID)
            {
                case "PushButtonBarButtonCancel":
                    Cancel();
                    break;
                case "PushButtonBarButtonImport":
                    ExecuteAction();
                    break;
            }
        }
    }
}
