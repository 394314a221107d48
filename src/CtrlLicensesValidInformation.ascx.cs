/*
 * Shows license validity warnings. On each load it fetches a license-validity parameter and a
 * stats license-check string through two action-parameter calls. It then counts expired and
 * soon-expiring license rows, reports the counts through LicensesBound, and fills a set of message
 * controls, each shown only when its data is present. Any exception during fetching or filling
 * hides the whole control. Two link handlers ask the hosting page to select objects by type:
 * config groups with license errors, or the license package container.
 */
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.Atlas.Visualization;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    public class CtrlLicensesValidInformation : System.Web.UI.UserControl
    {
        protected Message MessageDayFirstLicenseInvalid;
        protected LinkButton LinkButtonDayFirstLicenseInvalid;
        protected Message MessageConfigGroupsWithLicenseErrors;
        protected Literal LiteralConfigGroupsWithLicenseErrors;
        protected Repeater RepeaterConfigGroupsWithLicenseErrors;
        protected Message MessageLicensePackageWarningText;
        protected Message MessageVDirLicenseWarnings;
        protected Message MessageStatsCheckLicense;
        protected Message MessageLicensePackageInfoText;
        protected Message MessageLicensePackageUp2DateText;

        /// <summary>
        /// Subscribers get the expired and will-expire row counts before the messages are filled;
        /// with no subscriber, the call is skipped.
        /// </summary>
        public delegate void EventHandlerLicensesBound(int numberOfLicensesExpired, int numberOfLicensesWillExpire);
        public event EventHandlerLicensesBound LicensesBound;

        /// <summary>
        /// Defaults to false, so the first-invalid-day message stays hidden unless the host sets
        /// it.
        /// </summary>
        public bool ShowLicenseInvalidInfo { get; set; }

        private void InitLicensesValidInformation(CFGLicensesValidInformationParam param, ATVisualParamString paramStatsCheckLicense, int numberOfLicensesExpired, int numberOfLicensesWillExpire)
        {
            if (ShowLicenseInvalidInfo)
            {
                // Even when enabled, the message appears only if at least one row is expired or
                // will expire.
                if (numberOfLicensesExpired > 0 || numberOfLicensesWillExpire > 0)
                {
                    MessageDayFirstLicenseInvalid.Visible = true;
                    // Positive values are days left, shown in the default colour by removing any
                    // red set earlier, with singular text for 1. Zero reads as invalid today, -1
                    // as invalid since one day, and e.g. -3 as invalid for 3 days, all in red.
                    if (param.DayFirstLicenseInvalid > 0)
                    {
                        LinkButtonDayFirstLicenseInvalid.Text = param.DayFirstLicenseInvalid.Equals(1) ? ResX.Ids_CtrlLicensesValidInformation_ValidForDay : ResX.Ids_CtrlLicensesValidInformation_ValidForDays(param.DayFirstLicenseInvalid);
                        LinkButtonDayFirstLicenseInvalid.Style.Remove("color");
                    }
                    else
                    {
                        if (param.DayFirstLicenseInvalid.Equals(0))
                        {
                            LinkButtonDayFirstLicenseInvalid.Text = ResX.Ids_CtrlLicensesValidInformation_InvalidToday;
                        }
                        else
                        {
                            LinkButtonDayFirstLicenseInvalid.Text = param.DayFirstLicenseInvalid.Equals(-1) ? ResX.Ids_CtrlLicensesValidInformation_InvalidSinceDay : ResX.Ids_CtrlLicensesValidInformation_InvalidSinceDays(-param.DayFirstLicenseInvalid);
                        }
                        LinkButtonDayFirstLicenseInvalid.Style["color"] = "red";
                    }
                }
                else
                {
                    MessageDayFirstLicenseInvalid.Visible = false;
                }
            }
            else
            {
                MessageDayFirstLicenseInvalid.Visible = false;
            }

            // Displays the groups where a component could not be started because of the license
            RepeaterConfigGroupsWithLicenseErrors.DataSource = param.ConfigGroupsWithLicenseErrors;
            RepeaterConfigGroupsWithLicenseErrors.DataBind();
            // The heading shows only when the list has entries; the repeater renders them.
            MessageConfigGroupsWithLicenseErrors.Visible = param.ConfigGroupsWithLicenseErrors.Count > 0;

            // Displays the license info text that the license server administrator distributed
            MessageLicensePackageInfoText.Text = param.LicensePackageInfoText;
            MessageLicensePackageInfoText.Visible = !string.IsNullOrEmpty(param.LicensePackageInfoText);

            // Displays the Up2Date status of the leased license
            MessageLicensePackageUp2DateText.Visible = true;
            // Available and Expired put the validity date into the resource format string, and
            // NotAvailable uses fixed text. Any other value hides the message made visible just
            // before.
            switch (param.Up2DateValidity)
            {
                case Up2DateOptions.Available:
                    MessageLicensePackageUp2DateText.Text = string.Format(ResX.Ids_CtrlLicensesValidInformation_Up2Date_Available, param.Up2DateValidityDate);
                    break;
                case Up2DateOptions.Expired:
                    MessageLicensePackageUp2DateText.Text = string.Format(ResX.Ids_CtrlLicensesValidInformation_Up2Date_Expired, param.Up2DateValidityDate);
                    break;
                case Up2DateOptions.NotAvailable:
                    MessageLicensePackageUp2DateText.Text = ResX.Ids_CtrlLicensesValidInformation_Up2Date_NotAvailable;
                    break;
                default:
                    MessageLicensePackageUp2DateText.Visible = false;
                    break;
            }

            // Displays a generic warning text that the license server administrator distributed
            MessageLicensePackageWarningText.Text = param.LicensePackageWarningText;
            MessageLicensePackageWarningText.Visible = !string.IsNullOrEmpty(param.LicensePackageWarningText);

            // Displays specific warnings about virtual directory security, etc.
            MessageVDirLicenseWarnings.Text = string.Join(string.Empty, param.VDirLicenseWarnings.Select(v => "<p><strong>" + v.Key + "</strong>:&nbsp;" + v.Value + "</p>"));
            // Each warning pair becomes one paragraph: key A and value B give A in bold, a colon
            // and a non-breaking space, then B. Paragraphs are joined without a separator, and the
            // message shows only with at least one entry.
            MessageVDirLicenseWarnings.Visible = param.VDirLicenseWarnings.Count > 0;

            // Displays errors when ConfigServer is not able to check LiteracyLicense file from file system.
            MessageStatsCheckLicense.Text = paramStatsCheckLicense.Value;
            // Whitespace-only text also hides the check message.
            MessageStatsCheckLicense.Visible = !string.IsNullOrWhiteSpace(paramStatsCheckLicense.Value);
        }

        /// <summary>
        /// Asks the host page to select among branch and config group types by the clicked button's
        /// CommandArgument; the page must implement IApplicationMainFormConfiguration.
        /// </summary>
        protected void LinkButtonConfigGroupsWithLicenseErrors_Click(object sender, EventArgs e)
        {
            ((IApplicationMainFormConfiguration)Page).SelectByObjectTypes(new[] { "Branch.ObjectType", "ConfigGroup.ObjectType" }, ((LinkButton)sender).CommandArgument);
        }

        private void LinkButtonDayFirstLicenseInvalid_Click(object sender, EventArgs e)
        {
            ((IApplicationMainFormConfiguration)Page).SelectByObjectTypes(new[] { "Licenses.Container.LicensePackage" }, null);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            LiteralConfigGroupsWithLicenseErrors.Text = ResX.Ids_CtrlLicensesValidInformation_LiteralConfigGroupsWithLicenseErrors_Text;
            var numberOfLicensesWillExpire = 0;
            var numberOfLicensesExpired = 0;

            try
            {
                // Both parameters are fetched with empty GUID arguments; a failed call or a cast
                // to an unexpected type lands in the catch below.
                var param = (CFGLicensesValidInformationParam)FRWClientConnector.Instance.ActionManager.GetActionParameter("ConfigModule", "ActionManager.License"
                    , Atlas.ATGuid.EmptyGuid().ToString(), Atlas.ATGuid.EmptyGuid().ToString(), "Action.License.GetLicensesValidInformation");
                var paramStatsCheckLicense = (ATVisualParamString)FRWClientConnector.Instance.ActionManager.GetActionParameter("ConfigModule", "ActionManager.StatsLicense"
                    , Atlas.ATGuid.EmptyGuid().ToString(), Atlas.ATGuid.EmptyGuid().ToString(), "Stats.License.ActionIdCheck");
                // A validity below zero counts as expired, and zero or above as about to expire.
                // For example, validities of -2, 0 and 10 give 1 expired and 2 will expire.
                numberOfLicensesExpired = param.LicensesValidInformation.Tables[0].Select("Validity < 0").Length;
                numberOfLicensesWillExpire = param.LicensesValidInformation.Tables[0].Select("Validity >= 0").Length;
                if (LicensesBound != null)
                {
                    LicensesBound(numberOfLicensesExpired, numberOfLicensesWillExpire);
                }
                InitLicensesValidInformation(param, paramStatsCheckLicense, numberOfLicensesExpired, numberOfLicensesWillExpire);
            }
            catch
            {
                // Any failure hides the whole control; LicensesBound may already have fired if the
                // failure came later.
                Visible = false;
            }

            // Attached outside the try, so it is wired even when the control was hidden. Attaching
            // it during Load lets a postback click reach it.
            LinkButtonDayFirstLicenseInvalid.Click += LinkButtonDayFirstLicenseInvalid_Click;
        }
    }
}
