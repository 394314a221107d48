/*
 * Shows a fixed-size modal dialog (780 by 580) that passes AppSettings.OliveCheckPage,
 * AppSettings.OliveUri, the param's hardware ID and a postback reference for the header's close
 * button to a client script. On postback, InitializeCtrl loads CFGLicenseOlive and shows an
 * H1Olive message when either setting is missing or the hardware ID is empty. It also hides the
 * detail view's add-on control. Closing the dialog shows the add-on control again and returns from
 * the detail view. GetScriptDescriptors turns missing values into empty strings, so the client
 * receives every property.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework.Web;
using CALBEREL.GUI.Web.ConfigurationBase;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    /// <summary>
    /// Control, welches bei der Lizenzierung das Anzeigen von Olive-Besonderheiten übernimmt.
    /// </summary>
    public class CtrlOlive : CtrlPerformAction, IPerformActionModalFixedSize, IScriptControl
    {
        #region Felder

        /// <summary>
        /// Loaded in InitializeCtrl; GetScriptDescriptors still allows for it being null.
        /// </summary>
        private CFGLicenseOlive param;

        protected CtrlDetailHeader CtrlDetailHeader;
        protected HtmlGenericControl DivOlive;
        protected HtmlGenericControl H1Olive;
        protected HtmlIframe IFrameOlive;

        #endregion

        #region Properties

        public int ModalHeight => 580; // tatsächliche Dialoggröße

        public int ModalWidth => 780;

        #endregion

        #region Methoden

        #region fachliche Methoden

        /// <summary>
        /// Initialisiert das Steuerelement
        /// </summary>
        protected override void InitializeCtrl()
        {
            CtrlDetailHeader.HelpTopicId = 195;

            this.param = (CFGLicenseOlive)ActionAdapter.GetParam();

            if (IsPostBack)
            {
                // Hidden first; the first failing check below makes it visible with its message,
                // and the settings check takes precedence over the hardware ID check.
                this.H1Olive.Visible = false;

                if (AppSettings.OliveCheckPage == null || AppSettings.OliveUri == null)
                {
                    this.H1Olive.InnerHtml = ResX.Ids_CtrlOlive_H1Olive_InnerHtml_AppSettingInvalid;
                    this.H1Olive.Visible = true;
                }
                else if (string.IsNullOrEmpty(param.HardwareId))
                {
                    this.H1Olive.InnerHtml = ResX.Ids_HardwareIdMissing;
                    this.H1Olive.Visible = true;
                }

                // Hidden on every postback and shown again only in CtrlDetailHeader_CloseDialog.
                DetailView.Find(this).HideAddOnControl();
            }
        }

        #endregion

        #region technische Methoden

        #region Interface / Abstract Methods

        #region IScriptControl implementation
        /// <summary>
        /// Gehört zur ScriptControl-Schnittstelle.
        /// </summary>
        /// <returns>Eine Sammlung von ScriptDescriptor-Objekten, welche die Script-Steuerelemente in diesem AjaxControlToolkit-Steuerelement darstellen.</returns>
        public IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            string checkPage = AppSettings.OliveCheckPage;
            Uri uri = AppSettings.OliveUri;

            ScriptControlDescriptor descriptor = new ScriptControlDescriptor(typeof(CtrlOlive).FullName, this.ClientID);

            descriptor.AddProperty("checkPage", checkPage == null ? string.Empty : checkPage);
            // Lets the client script trigger the header's close button postback, which leads to
            // CtrlDetailHeader_CloseDialog.
            descriptor.AddProperty("closeButton", Page.ClientScript.GetPostBackEventReference(CtrlDetailHeader.CloseButton, null));
            descriptor.AddProperty("hardwareId", param == null ? string.Empty : param.HardwareId);
            descriptor.AddProperty("uri", uri == null ? string.Empty : uri.AbsoluteUri);

            return new ScriptDescriptor[] { descriptor };
        }

        /// <summary>
        /// Gehört zur ScriptControl-Schnittstelle.
        /// </summary>
        /// <returns>Eine Sammlung von ScriptReference-Objekten, die die referenzierten Skript-Dateien darstellen.</returns>
        public IEnumerable<ScriptReference> GetScriptReferences()
        {
            ScriptReference reference = new ScriptReference("CALBEREL.GUI.Web.Configuration.Script.CtrlOlive.js", "WebConfiguration");

            return new ScriptReference[] { reference };
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Wird nach dem Laden des Controls aufgerufen
        /// </summary>
        /// <param name="sender">Event-Absender</param>
        /// <param name="e">Event-Argumente</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CtrlDetailHeader.Description = ResX.Ids_CtrlOlive_CtrlDetailHeader_Description;
            this.CtrlDetailHeader.Title = ResX.Ids_CtrlOlive_CtrlDetailHeader_Title;
            this.DivOlive.InnerHtml = ResX.Ids_CtrlOlive_DivOlive_InnerHtml;
            this.IFrameOlive.InnerHtml = ResX.Ids_CtrlOlive_IFrameOlive_InnerHtml;

            this.CtrlDetailHeader.CloseDialog += new EventHandler(this.CtrlDetailHeader_CloseDialog);
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Registration happens only when the page has a ScriptManager; otherwise the client
            // script is not attached.
            ScriptManager manager = ScriptManager.GetCurrent(Page);

            if (manager != null)
            {
                manager.RegisterScriptControl(this);
                manager.RegisterScriptDescriptors(this);
            }
        }

        private void CtrlDetailHeader_CloseDialog(object sender, EventArgs e)
        {
            // Restores the add-on control hidden in InitializeCtrl before leaving the dialog.
            DetailView.Find(this).ShowAddOnControl();

            DetailView.Return(true);
        }
        #endregion

        #endregion

        #endregion
    }
}
