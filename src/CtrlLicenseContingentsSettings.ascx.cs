/*
 * Edits license contingents per branch in a grid and saves them through the action adapter.
 * InitializeCtrl reads the CFGLicenseContingentsParam and maps IsEnabled to the enabled radio
 * button. It also rebuilds the grid columns from the first table of param.ContingentConfiguration
 * on every request, while the two radio buttons show or hide the grid. Editing a row validates the
 * new values and copies them into the in-memory table, then adjusts the totals row so its product
 * states show whether a configured count exceeds the valid count. Saving first commits a pending
 * edit and executes the action only when no row is left in edit mode. Two ITemplate classes render
 * the branch cell and the state icons from each bound DataRowView.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CALBEREL.Atlas.ExtensionMethods.String;
using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    /// <summary>
    /// Einstellungen zum Einsatz von Lizenzkontingenten.
    /// </summary>
    public class CtrlLicenseContingentsSettings : CtrlPerformAction, IScriptControl
    {
        #region Fields

        /// <summary>
        /// Parameter object from ActionAdapter. It holds IsEnabled, the ContingentConfiguration
        /// DataSet and the Products lookup used for column headers and tooltips, and it is reloaded
        /// after a successful save.
        /// </summary>
        CFGLicenseContingentsParam param;

        protected CtrlDetailHeader CtrlDetailHeader;
        protected UpdatePanel UpdatePanelContingentsSettings;
        protected RadioButton RadioButtonDisabled;
        protected RadioButton RadioButtonEnabled;
        protected HtmlGenericControl DivContingentConfiguration;
        protected GridView GridViewContingentConfiguration;
        protected PushButtonBar PushButtonBar;
        protected PushButtonBarButton PushButtonBarButtonSave;

        #endregion

        #region Properties

        #region Technical Properties

        /// <summary>
        /// Liefert die ID der Aktion.
        /// </summary>
        /// <returns>
        /// ID der Aktion.
        /// </returns>
        protected override string GetActionID()
        {
            return "Action.LicenseContingents.Settings";
        }

        #endregion

        #endregion

        #region Methods

        #region Validation Methods

        /// <summary>
        /// Initialisiert das Steuerelement.
        /// </summary>
        protected override void InitializeCtrl()
        {
            CtrlDetailHeader.HelpTopicId = 73;

            // Must be read before the mapping and InitContingentConfiguration below, which both
            // use this object.
            param = (CFGLicenseContingentsParam)ActionAdapter.GetParam();

            // Only RadioButtonEnabled is mapped to IsEnabled; RadioButtonDisabled has no mapping
            // and is set by hand below.
            ActionAdapter.AddParamMapping(new FRWParamMapping("IsEnabled", new FRWMappingRadioButton(RadioButtonEnabled), null));

            if (IsPostBack)
            {
                // Binding and the visibility check run only on postbacks; on the first request the
                // radio buttons and grid visibility stay as the markup sets them.
                ActionAdapter.BindData();

                // The mapping covers only the enabled button, so when IsEnabled is false the
                // disabled button is checked explicitly to keep the pair consistent.
                if (!param.IsEnabled)
                    RadioButtonDisabled.Checked = true;

                CheckEnabled();
            }

            // Runs on every request, postback or not, so the column set and data source are
            // rebuilt from the current param each time.
            InitContingentConfiguration();
        }

        #endregion

        #region BusinessMethods

        #region Interface / Abstract Methods

        #region IScriptControl implementation
        /// <summary>
        /// Gehört zur ScriptControl-Schnittstelle.
        /// </summary>
        /// <returns>Eine Sammlung von ScriptDescriptor-Objekten, welche die Script-Steuerelemente in diesem AjaxControlToolkit-Steuerelement darstellen.</returns>
        public IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            // The client-side Grid behaviour is attached to the update panel's client element, not
            // to this control's own element.
            ScriptControlDescriptor descriptor = new ScriptControlDescriptor("CALBEREL.GUI.Web.Configuration.Grid", UpdatePanelContingentsSettings.ClientID);

            return new ScriptDescriptor[] { descriptor };
        }

        /// <summary>
        /// Gehört zur ScriptControl-Schnittstelle.
        /// </summary>
        /// <returns>Eine Sammlung von ScriptReference-Objekten, die die referenzierten Skript-Dateien darstellen.</returns>
        public IEnumerable<ScriptReference> GetScriptReferences()
        {
            // Embedded script resource taken from the WebConfiguration assembly.
            ScriptReference reference = new ScriptReference("CALBEREL.GUI.Web.Configuration.Script.Grid.js", "WebConfiguration");

            return new ScriptReference[] { reference };
        }
        #endregion

        #endregion

        #region Other Methods

        private void CheckEnabled()
        {
            // The div and the grid both follow RadioButtonEnabled alone; the disabled button's
            // state is never read.
            DivContingentConfiguration.Visible = GridViewContingentConfiguration.Visible = RadioButtonEnabled.Checked;
        }

        private void ExecuteAction()
        {
            // A row still in edit mode is pushed through RowUpdating first; the false argument
            // skips page validation.
            if (!GridViewContingentConfiguration.EditIndex.Equals(-1))
                GridViewContingentConfiguration.UpdateRow(GridViewContingentConfiguration.EditIndex, false);

            // Checked again after UpdateRow: RowUpdating resets EditIndex to -1 only when every
            // value passes its checks, so invalid input leaves the row in edit mode and nothing is
            // saved.
            if (GridViewContingentConfiguration.EditIndex.Equals(-1))
                EvalActionResult(ActionAdapter.ExecuteAction(true), ResX.Ids_SaveOK, () =>
                {
                    // After a successful save, param is fetched again with GetParam(true) and the
                    // grid is rebound to the returned DataSet.
                    param = (CFGLicenseContingentsParam)ActionAdapter.GetParam(true);

                    GridViewContingentConfiguration.DataSource = param.ContingentConfiguration;
                    GridViewContingentConfiguration.DataBind();
                });
        }

        /// <summary>
        /// Column-name prefixes matched with StartsWith; a BoundField whose column matches one is
        /// hidden, e.g. ProductCode_2 matches ProductCode_. Columns that get a TemplateField never
        /// reach this check.
        /// </summary>
        private static readonly string[] INVISIBLE_COLUMNS = new string[]
        {
            "BranchGuid",
            "ProductCode_",
            "UserWaitingForLicenseCount_",
            "Sort",
        };

        /// <summary>
        /// Prefixes of BoundField columns that cannot be edited. Unmatched columns, such as the
        /// ConfiguredLicenseCount_ ones, become editable and supply RowUpdating's NewValues.
        /// </summary>
        private static readonly string[] READONLY_COLUMNS = new string[]
        {
            "BranchGuid",
            "BranchName",
            "BranchProductState",
            "ProductCode_",
            "ProductState_",
            "UserWaitingForLicenseCount_",
            "Sort",
        };

        private void InitContingentConfiguration()
        {
            // One field is built per DataTable column below, so automatic generation is off. The
            // automatic edit button occupies cell 0, which shifts every data column's cell index
            // by one (see RowCreated).
            GridViewContingentConfiguration.AutoGenerateColumns = false;
            GridViewContingentConfiguration.AutoGenerateEditButton = true;

            // BranchGuid is the data key, so RowUpdating receives it in e.Keys[0] and passes it to
            // Rows.Find to locate the edited row.
            GridViewContingentConfiguration.DataKeyNames = new string[] { "BranchGuid" };

            // Cleared first because this runs on every request, so repeated calls do not append a
            // second set of columns.
            GridViewContingentConfiguration.Columns.Clear();

            var table = param.ContingentConfiguration.Tables[0];

            // Row 0 is read only to map per-product columns to product codes. For example, the
            // header of ConfiguredLicenseCount_2 is param.Products[(int)row["ProductCode_2"]].
            // With no rows, Rows[0] throws.
            var row = table.Rows[0];

            foreach (DataColumn column in table.Columns)
            {
                DataControlField field = null;

                // BranchName gets the branch template with label and link; BranchProductState and
                // ProductState_ columns get image templates; every other column becomes a
                // BoundField.
                if (column.ColumnName.StartsWith("BranchName"))
                    field = new TemplateField
                    {
                        HeaderText = string.Empty,
                        ItemTemplate = new CtrlLicenseContingentsSettings_BranchTemplate()
                    };
                else if (column.ColumnName.StartsWith("BranchProductState"))
                    field = new TemplateField
                    {
                        HeaderText = string.Empty,
                        ItemStyle = { CssClass = "branchproductstate" },
                        HeaderStyle = { CssClass = "branchproductstate" },
                        ItemTemplate = new CtrlLicenseContingentsSettings_ImageTemplate
                        {
                            ColumnName = column.ColumnName,
                            DataImageUrlFormatString = "~/graphics/contingent_status{0}.png",
                            ToolTip = ResX.Ids_CtrlLicenseContingentsSettings_BranchProductStateNotEnoughLicenses
                        }
                    };
                else if (column.ColumnName.StartsWith("ProductState_"))
                    field = new TemplateField
                    {
                        HeaderText = string.Empty,
                        ItemStyle = { CssClass = "productstate" },
                        HeaderStyle = { CssClass = "productstate" },
                        ItemTemplate = new CtrlLicenseContingentsSettings_ImageTemplate
                        {
                            ColumnName = column.ColumnName,
                            DataImageUrlFormatString = "~/graphics/contingent_status{0}.png",
                            ToolTip = ResX.Ids_CtrlLicenseContingentsSettings_ProductContingentExceedsValidProductCount(param.Products[(int)row[column.ColumnName.Replace("ProductState_", "ProductCode_")]])
                        }
                    };
                else
                    field = new BoundField
                    {
                        DataField = column.ColumnName,
                        HeaderText = column.ColumnName.StartsWith("ConfiguredLicenseCount_") ? param.Products[(int)row[column.ColumnName.Replace("ConfiguredLicenseCount_", "ProductCode_")]] : string.Empty,
                        HtmlEncode = true,
                        ReadOnly = READONLY_COLUMNS.FirstOrDefault(c => column.ColumnName.StartsWith(c)) != null,
                        Visible = INVISIBLE_COLUMNS.FirstOrDefault(c => column.ColumnName.StartsWith(c)) == null
                    };

                GridViewContingentConfiguration.Columns.Add(field);
            }

            // Only the data source is set here; DataBind is called by the edit, cancel and update
            // handlers and after a save.
            GridViewContingentConfiguration.DataSource = param.ContingentConfiguration;
        }

        #endregion

        #region Events

        /// <summary>
        /// Behandlung des Page-Load-Ereignisses
        /// </summary>
        /// <param name="sender">Quellobjekt des Ereignisses.</param>
        /// <param name="e">Die Ereignisdaten.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            CtrlDetailHeader.Title = ResX.Ids_CtrlLicenseContingentsSettings_CtrlDetailHeader_Title;
            PushButtonBarButtonSave.Text = ResX.Ids_ButtonSave;
            RadioButtonDisabled.Text = ResX.Ids_CtrlLicenseContingentsSettings_RadioButtonDisabled_Text;

            // Handlers are attached on every load. Both the header's save dialog and the Save push
            // button lead to ExecuteAction.
            CtrlDetailHeader.SaveDialog += new System.EventHandler(CtrlDetailHeader_SaveDialog);

            GridViewContingentConfiguration.RowEditing += new GridViewEditEventHandler(GridViewContingentConfiguration_RowEditing);
            GridViewContingentConfiguration.RowCancelingEdit += new GridViewCancelEditEventHandler(GridViewContingentConfiguration_RowCancelingEdit);
            GridViewContingentConfiguration.RowUpdating += new GridViewUpdateEventHandler(GridViewContingentConfiguration_RowUpdating);
            // RowCreated restyles the command cell and the totals row for each data row.
            GridViewContingentConfiguration.RowCreated += new GridViewRowEventHandler(GridViewContingentConfiguration_RowCreated);

            PushButtonBar.Click += new System.EventHandler(this.PushButtonBar_Click);
            // Both radio buttons share one handler, which reapplies CheckEnabled.
            RadioButtonDisabled.CheckedChanged += new System.EventHandler(this.RadioButtonEnabledDisabled_CheckedChanged);
            RadioButtonEnabled.CheckedChanged += new System.EventHandler(this.RadioButtonEnabledDisabled_CheckedChanged);
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Registration happens only when the page has a ScriptManager; without one the client
            // Grid script is not attached.
            ScriptManager manager = ScriptManager.GetCurrent(Page);

            if (manager != null)
            {
                manager.RegisterScriptControl(this);
                manager.RegisterScriptDescriptors(this);
            }
        }

        private void CtrlDetailHeader_SaveDialog(object sender, System.EventArgs e)
        {
            ExecuteAction();
        }

        private void PushButtonBar_Click(object sender, System.EventArgs e)
        {
            // Sender is the individual bar button, and only the Save button triggers the action.
            PushButtonBarButton pushButton = (PushButtonBarButton)sender;

            if (pushButton.ID == "PushButtonBarButtonSave")
                ExecuteAction();
        }

        private void RadioButtonEnabledDisabled_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnabled();
        }

        private void GridViewContingentConfiguration_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Rebinding recreates the chosen row with its edit controls.
            GridViewContingentConfiguration.EditIndex = e.NewEditIndex;
            GridViewContingentConfiguration.DataBind();
        }

        private void GridViewContingentConfiguration_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // -1 means no row is in edit mode.
            GridViewContingentConfiguration.EditIndex = -1;
            GridViewContingentConfiguration.DataBind();
        }

        private void GridViewContingentConfiguration_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // BranchGuid is held as a string and compared as text against the two fixed keys
                // below.
                var branchGuid = (string)((DataRowView)e.Row.DataItem).Row["BranchGuid"];

                // The row keyed ...0001, which RowUpdating reads as the valid product count, and
                // the row keyed ...0002, which it updates as the totals, are computed rows, so
                // their edit button is hidden.
                if (branchGuid.Equals("00000000-0000-0000-0000-000000000001") || branchGuid.Equals("00000000-0000-0000-0000-000000000002"))
                {
                    e.Row.Cells[0].Controls[0].Visible = false; // Edit-Button

                    // Only in the totals row is each ConfiguredLicenseCount_n cell marked with
                    // licensecontingent_warning when its ProductState_n is not OK.
                    if (branchGuid.Equals("00000000-0000-0000-0000-000000000002"))
                    {
                        var row = ((DataRowView)e.Row.DataItem).Row;

                        foreach (DataColumn c in row.Table.Columns)
                        {
                            if (c.ColumnName.StartsWith("ConfiguredLicenseCount_"))
                            {
                                // For ConfiguredLicenseCount_3 the state comes from ProductState_3
                                // of the same row. Because there is exactly one field per
                                // DataColumn after the edit column, a column at ordinal 4 is
                                // rendered in cell 5.
                                var state = (ATLicenseContingentInfoProductState)row[c.ColumnName.Replace("ConfiguredLicenseCount_", "ProductState_")];
                                e.Row.Cells[c.Ordinal + 1].CssClass = state == ATLicenseContingentInfoProductState.OK ? string.Empty : "licensecontingent_warning"; // +1 weil erste Spalte Edit-Button
                            }
                        }
                    }
                }
                else
                {
                    // In edit mode cell 0 holds Update at Controls[0] and Cancel at Controls[2].
                    // Their text becomes a non-breaking space, so only the CSS class styles each
                    // button.
                    if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                    {
                        ((LinkButton)e.Row.Cells[0].Controls[0]).CssClass = "command command_update"; // Edit-Button

                        ((LinkButton)e.Row.Cells[0].Controls[0]).Text = "&nbsp;";
                        ((LinkButton)e.Row.Cells[0].Controls[0]).ToolTip = ResX.Ids_ButtonApply;

                        ((LinkButton)e.Row.Cells[0].Controls[2]).CssClass = "command command_cancel"; // Cancel-Button

                        ((LinkButton)e.Row.Cells[0].Controls[2]).Text = "&nbsp;";
                        ((LinkButton)e.Row.Cells[0].Controls[2]).ToolTip = ResX.Ids_ButtonCancel;
                    }
                    else
                    {
                        ((LinkButton)e.Row.Cells[0].Controls[0]).CssClass = "command command_edit"; // Edit-Button

                        ((LinkButton)e.Row.Cells[0].Controls[0]).Text = "&nbsp;";
                        ((LinkButton)e.Row.Cells[0].Controls[0]).ToolTip = ResX.Ids_ButtonEdit;

                        // Only ordinary branch rows that are not being edited get the editable
                        // class; the two computed rows never do.
                        e.Row.Attributes.Add("class", "editable");
                    }
                }
            }
        }

        private void GridViewContingentConfiguration_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Looked up before validation; its counts decide each product's state in the totals
            // row below.
            var validProductCountRow = param.ContingentConfiguration.Tables[0].Rows.Find("00000000-0000-0000-0000-000000000001");

            List<string> invalidValue = new List<string>(); // Menge aller ungültigen neuen Werte.

            // Every new value must parse as a non-negative int. For example, 5 passes, while -1
            // and abc both set Cancel and are collected for the error message.
            for (int i = 0; i < e.NewValues.Count; i++)
            {
                int n = 0;

                if (int.TryParse((string)e.NewValues[i], out n))
                {
                    if (n < 0)
                    {
                        e.Cancel = true;

                        invalidValue.Add((string)e.NewValues[i]);
                    }
                }
                else
                {
                    e.Cancel = true;

                    invalidValue.Add((string)e.NewValues[i]);
                }
            }

            // With any invalid value the edit is cancelled and EditIndex is left unchanged, which
            // ExecuteAction relies on to skip saving. A single invalid value gets the singular
            // message and several get the plural one with their count.
            if (e.Cancel)
            {
                ((IApplicationMainFormConfiguration)Page).ShowError(invalidValue.Count.Equals(1) ? ResX.Ids_CtrlLicenseContingentsSettings_InvalidValue(invalidValue.Concat("\"", "\"")) : ResX.Ids_CtrlLicenseContingentsSettings_InvalidValues(invalidValue.Count, invalidValue.Concat("\"", "\""), ResX.Ids_ButtonApply));

                return;
            }
            else
            {
                // Changes go only into param's DataSet until ExecuteAction saves them. If the
                // edited row or the totals row keyed ...0002 is missing, nothing is changed but
                // the edit still ends.
                var oldRow = param.ContingentConfiguration.Tables[0].Rows.Find(e.Keys[0]);
                var totalNewRow = param.ContingentConfiguration.Tables[0].Rows.Find("00000000-0000-0000-0000-000000000002");

                if (oldRow != null && totalNewRow != null)
                {
                    for (int i = 0; i < e.NewValues.Count; i++)
                    {
                        // The i-th entry of NewValues is written to ConfiguredLicenseCount_i, so
                        // the editable columns' order must match these suffixes.
                        string name = "ConfiguredLicenseCount_" + i;

                        // Compared as text; only changed values touch the totals.
                        if (Convert.ToString(oldRow[name]) != (string)e.NewValues[i])
                        {
                            // The totals row is adjusted by the difference: total 10, old 3 and
                            // new 5 give 10 + 5 - 3 = 12. The product state becomes
                            // NotEnoughLicenses if 12 exceeds the valid count in the same column,
                            // otherwise OK.
                            totalNewRow[name] = (int)totalNewRow[name] + Convert.ToInt32(e.NewValues[i]) - (int)oldRow[name];
                            totalNewRow["ProductState_" + i] = (int)totalNewRow[name] > (int)validProductCountRow[name] ? ATLicenseContingentInfoProductState.NotEnoughLicenses : ATLicenseContingentInfoProductState.OK;

                            // The edited row is updated last, because its old value is needed for
                            // the difference above.
                            oldRow[name] = e.NewValues[i];
                        }
                    }
                }
            }

            // Reached only when no value was invalid; this ends edit mode and rebinds to show the
            // changed counts.
            GridViewContingentConfiguration.EditIndex = -1;

            GridViewContingentConfiguration.DataBind();
        }

        #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// Renders the first column: a label literal followed by a link button with the branch name,
    /// which opens the branch's contingent sub dialog.
    /// </summary>
    internal class CtrlLicenseContingentsSettings_BranchTemplate : ITemplate
    {
        /// <summary>
        /// The bound DataRow is reached through the control's naming container, the GridViewRow,
        /// whose DataItem is only set while data binding.
        /// </summary>
        private void GetRowData(object sender, ref string branchGuid, ref string branchName, ref ATLicenseContingentInfoProductState branchProductState)
        {
            Control c = (Control)sender;
            GridViewRow row = (GridViewRow)c.NamingContainer;

            DataRow dataRow = ((DataRowView)row.DataItem).Row;

            branchGuid = (string)dataRow["BranchGuid"];
            branchName = (string)dataRow["BranchName"];
            branchProductState = (ATLicenseContingentInfoProductState)dataRow["BranchProductState"];
        }

        public void InstantiateIn(Control container)
        {
            // The literal is added first, so the label precedes the link in the cell.
            Literal literalUnlimited = new Literal();
            literalUnlimited.DataBinding += new EventHandler(literal_DataBinding);
            container.Controls.Add(literalUnlimited);

            LinkButton linkButton = new LinkButton();
            linkButton.Click += new EventHandler(linkButton_Click);
            linkButton.DataBinding += new EventHandler(linkButton_DataBinding);
            container.Controls.Add(linkButton);

            Page page;

            // When the handler is a Page with a ScriptManager, the link is registered as a full
            // postback control, so its click is not sent as an asynchronous postback inside the
            // update panel.
            if ((page = HttpContext.Current.CurrentHandler as Page) != null)
            {
                ScriptManager scriptManager;

                if ((scriptManager = ScriptManager.GetCurrent(page)) != null)
                    scriptManager.RegisterPostBackControl(linkButton);
            }
        }

        private void linkButton_Click(object sender, System.EventArgs e)
        {
            IApplicationMainFormConfiguration view;

            // Nothing happens unless the current handler implements
            // IApplicationMainFormConfiguration. The sub dialog receives the BranchGuid stored in
            // CommandArgument during binding.
            if ((view = HttpContext.Current.CurrentHandler as IApplicationMainFormConfiguration) != null)
                view.DetailView.ShowSubDialog("~/WebConfigurationLicense/CtrlBranchLicenseContingents.ascx", "Branch.ActionLicenseContingents", new ATVisualObjectInfo("00000000-0000-0000-0000-000000000201", ((LinkButton)sender).CommandArgument, "Branch.ObjectType"));
        }

        private void linkButton_DataBinding(object sender, System.EventArgs e)
        {
            LinkButton c = (LinkButton)sender;

            string branchGuid = string.Empty;
            string branchName = string.Empty;
            ATLicenseContingentInfoProductState branchProductState = ATLicenseContingentInfoProductState.OK;

            GetRowData(sender, ref branchGuid, ref branchName, ref branchProductState);

            c.CommandArgument = branchGuid;

            // Linkbuttons von Niederlassungen mit unzureichenden Lizenzen mit der Warnungsklasse einfärben:
            c.Text = "<strong" + (branchProductState == ATLicenseContingentInfoProductState.OK ? string.Empty : " class=\"licensecontingent_warning\"") + ">" + HttpUtility.HtmlEncode(branchName) + "</strong>";
            // The two computed rows show only their label literal, without a link.
            c.Visible = !branchGuid.Equals("00000000-0000-0000-0000-000000000001") && !branchGuid.Equals("00000000-0000-0000-0000-000000000002");
        }

        private void literal_DataBinding(object sender, System.EventArgs e)
        {
            Literal c = (Literal)sender;

            string branchGuid = string.Empty;
            string branchName = string.Empty;
            ATLicenseContingentInfoProductState branchProductState = ATLicenseContingentInfoProductState.OK;

            GetRowData(sender, ref branchGuid, ref branchName, ref branchProductState);

            // The two fixed keys each get their own label; any other branch gets the generic entry
            // text plus a non-breaking space before the link.
            switch (branchGuid)
            {
                case "00000000-0000-0000-0000-000000000001":
                    c.Text = ResX.Ids_CtrlLicenseContingentsSettings_ValidProductCountFromLicensePackage;
                    break;
                case "00000000-0000-0000-0000-000000000002":
                    c.Text = ResX.Ids_CtrlLicenseContingentsSettings_ProductContingentCountFromAllBranches;
                    break;
                default:
                    c.Text = ResX.Ids_CtrlLicenseContingentsSettings_LicenseContingentInfoEntry + "&nbsp;";
                    break;
            }
        }
    }

    /// <summary>
    /// Renders a status image for the state column named by ColumnName, with a spacer literal shown
    /// whenever the image is hidden.
    /// </summary>
    internal class CtrlLicenseContingentsSettings_ImageTemplate : ITemplate
    {
        /// <summary>
        /// Set per column in InitContingentConfiguration. It selects the state value to read and
        /// tells the branch state column apart from per-product ones.
        /// </summary>
        internal string ColumnName { get; set; }

        /// <summary>
        /// Receives the state enum as its argument, so the enum value's formatted text is placed
        /// into the image file name.
        /// </summary>
        internal string DataImageUrlFormatString { get; set; }

        /// <summary>
        /// Used as tooltip and alternate text only when the state is not OK.
        /// </summary>
        internal string ToolTip { get; set; }

        private void GetRowData(object sender, ref string branchGuid, ref ATLicenseContingentInfoProductState productState)
        {
            Control c = (Control)sender;
            GridViewRow row = (GridViewRow)c.NamingContainer;

            DataRow dataRow = ((DataRowView)row.DataItem).Row;

            branchGuid = (string)dataRow["BranchGuid"];
            productState = (ATLicenseContingentInfoProductState)dataRow[ColumnName];
        }

        public void InstantiateIn(Control container)
        {
            Image image = new Image();
            image.DataBinding += new EventHandler(image_DataBinding);
            container.Controls.Add(image);

            Literal literal = new Literal() { Text = "&nbsp;" };
            literal.DataBinding += new EventHandler(literal_DataBinding);
            container.Controls.Add(literal);
        }

        private void image_DataBinding(object sender, System.EventArgs e)
        {
            Image c = (Image)sender;

            string branchGuid = string.Empty;
            ATLicenseContingentInfoProductState productState = ATLicenseContingentInfoProductState.OK;

            GetRowData(sender, ref branchGuid, ref productState);

            if (productState == ATLicenseContingentInfoProductState.OK)
                c.AlternateText = c.ToolTip = string.Empty;
            else
                c.AlternateText = c.ToolTip = ToolTip;

            c.ImageUrl = string.Format(DataImageUrlFormatString, productState);
            // Per-product states are shown only in the totals row, while the branch state is shown
            // in every row. For example, a ProductState_1 warning in an ordinary branch row
            // renders just the spacer.
            c.Visible = productState != ATLicenseContingentInfoProductState.OK && (ColumnName.Equals("BranchProductState") || branchGuid.Equals("00000000-0000-0000-0000-000000000002"));
        }

        private void literal_DataBinding(object sender, System.EventArgs e)
        {
            Literal c = (Literal)sender;

            string branchGuid = string.Empty;
            ATLicenseContingentInfoProductState productState = ATLicenseContingentInfoProductState.OK;

            GetRowData(sender, ref branchGuid, ref productState);

            // Exactly the complement of the image's visibility, so each cell shows either the icon
            // or the spacer, never both.
            c.Visible = productState == ATLicenseContingentInfoProductState.OK || (!ColumnName.Equals("BranchProductState") && !branchGuid.Equals("00000000-0000-0000-0000-000000000002"));
        }
    }
}
