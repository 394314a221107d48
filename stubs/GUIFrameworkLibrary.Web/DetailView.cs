// Stand-in for the framework's detail pane (GUIFrameworkLibrary.Web, CALBEREL.GUI.Framework.Web),
// which is not to be had. It shows the node that the host selected by the display information of
// its type: title, filter control, list and add-on control, and the dialogs opened on it, and keeps
// that state across postbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALBEREL.Atlas.Visualization;

namespace CALBEREL.GUI.Framework.Web
{
    /// <summary>
    /// The host's service that answers, for each object type, how it is shown.
    /// </summary>
    public interface IFRWDisplayInfoService
    {
        string GetImageURL(string a_objectType);
        int GetHelpTopicId(string a_objectType);
        FRWDetailDisplayInformation GetDetailDisplayInformation(string a_objectType);
    }

    /// <summary>
    /// The main form of the configuration application.
    /// </summary>
    public interface IApplicationMainFormConfiguration
    {
        DetailView DetailView { get; }
        IFRWDisplayInfoService DisplayInfoService { get; }
        StringCollection AuthorizationObjectTypeNames { get; }
        void SelectByObjectTypes(string[] a_objectTypes, string a_id);
        void ShowError(string a_text);
        void ShowMessage(string a_text);
        void RefreshTree();
    }

    public class DetailView_EventArgsResources : EventArgs
    {
        public DetailView_EventArgsResources(IATVisualResourceContainer a_resourceContainer)
        {
            ResourceContainer = a_resourceContainer;
        }

        public IATVisualResourceContainer ResourceContainer { get; private set; }
    }

    /// <summary>
    /// A dialog opened on the detail view: its control, action and object.
    /// </summary>
    [Serializable]
    public class DetailViewDialog
    {
        public string Path;
        public string ActionID;
        public ATVisualObjectInfo ObjectInfo;
        public string Key;
    }

    /// <summary>
    /// A Hashtable that gives its values in the order they were added.
    /// </summary>
    internal class OrderedHashtable : Hashtable
    {
        private readonly ArrayList values = new ArrayList();

        public override void Add(object key, object value)
        {
            base.Add(key, value);
            values.Add(value);
        }

        public override ICollection Values
        {
            get { return values; }
        }
    }

    public class DetailView : WebControl, INamingContainer
    {
        public delegate void ResourcesLoadedEventHandler(object sender, DetailView_EventArgsResources e);

        public event ResourcesLoadedEventHandler ResourcesLoaded;
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// Raised for each control the view loads, before it joins the page.
        /// </summary>
        public event Action<Control> ControlLoaded;

        private readonly PlaceHolder list = new PlaceHolder { ID = "List" };
        private readonly PlaceHolder dialog = new PlaceHolder { ID = "Dialog" };
        // controls replaced during a request stay here, unseen, so that their late handlers still run
        private readonly PlaceHolder retired = new PlaceHolder { ID = "Retired", Visible = false, EnableViewState = false };
        private FRWDetailDisplayInformation info;
        private Control filterControl;
        private GridView grid;
        private VisualObject container;
        private bool initFilterData;
        private readonly List<Control> replaced = new List<Control>();

        public DetailView()
        {
            Resources = new OrderedHashtable();
        }

        #region state kept across postbacks

        public ATVisualObjectInfo ResourceObjectInfo
        {
            get { return (ATVisualObjectInfo)ViewState["Node"]; }
            private set { ViewState["Node"] = value; }
        }

        public string SelectedObjectID
        {
            get { return (string)ViewState["Selected"]; }
            private set { ViewState["Selected"] = value; }
        }

        private List<DetailViewDialog> Dialogs
        {
            get { return (List<DetailViewDialog>)(ViewState["Dialogs"] ?? (ViewState["Dialogs"] = new List<DetailViewDialog>())); }
        }

        private bool AddOnHidden
        {
            get { return (bool?)ViewState["AddOnHidden"] ?? false; }
            set { ViewState["AddOnHidden"] = value; }
        }

        private ATVisualFilter Filter
        {
            get { return (ATVisualFilter)ViewState["Filter"]; }
            set { ViewState["Filter"] = value; }
        }

        private string Sort
        {
            get { return (string)ViewState["Sort"]; }
            set { ViewState["Sort"] = value; }
        }

        private bool SortDescending
        {
            get { return (bool?)ViewState["SortDescending"] ?? false; }
            set { ViewState["SortDescending"] = value; }
        }

        private int Generation
        {
            get { return (int?)ViewState["Generation"] ?? 0; }
            set { ViewState["Generation"] = value; }
        }

        #endregion

        public Hashtable Resources { get; private set; }

        public FRWDetailDisplayInformation DisplayInformation
        {
            get { return info; }
        }

        private static ConfigurationServer Server
        {
            get { return FRWClientConnector.Instance.ActionManager; }
        }

        private IApplicationMainFormConfiguration Form
        {
            get { return (IApplicationMainFormConfiguration)Page; }
        }

        public static DetailView Find(Control a_control)
        {
            while (a_control != null && !(a_control is DetailView))
                a_control = a_control.Parent;
            return (DetailView)a_control;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Controls.Add(list);
            Controls.Add(dialog);
            Controls.Add(retired);
            Page.LoadComplete += Page_LoadComplete;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ResourceObjectInfo != null && list.Controls.Count == 0)
                BuildList(false);
            if (dialog.Controls.Count == 0)
                BuildDialog();
        }

        /// <summary>
        /// Shows the node: its list with a new filter, no selection and no dialog.
        /// </summary>
        public void ShowNode(IATVisualObject a_node)
        {
            CloseDialogs();
            ResourceObjectInfo = new ATVisualObjectInfo(a_node.ParentID, a_node.ID, a_node.ObjectType);
            SelectedObjectID = null;
            Filter = new ATVisualFilter();
            Sort = null;
            SortDescending = false;
            AddOnHidden = false;
            BuildList(true);
            BuildDialog();
        }

        private void BuildList(bool a_fresh)
        {
            Generation = Generation + (a_fresh ? 1 : 0);
            while (list.Controls.Count > 0)
            {
                replaced.Add(list.Controls[0]);
                retired.Controls.Add(list.Controls[0]);
            }
            filterControl = null;
            grid = null;
            info = Form.DisplayInfoService.GetDetailDisplayInformation(ResourceObjectInfo.ObjectType);
            if (info == null)
                return;

            if (!string.IsNullOrEmpty(info.FilterControl))
            {
                filterControl = Page.LoadControl(info.FilterControl);
                filterControl.ID = "Filter" + Generation;
                FRWFilterControl filter = filterControl as FRWFilterControl;
                if (filter != null)
                    filter.m_filter = Filter ?? (Filter = new ATVisualFilter());
                if (ControlLoaded != null)
                    ControlLoaded(filterControl);
            }
            if (info.ShowGrid)
            {
                grid = new GridView
                {
                    ID = "Grid" + Generation,
                    EnableViewState = false,
                    AutoGenerateColumns = false,
                    CssClass = "grid",
                    AllowSorting = info.SortByServer,
                    AllowPaging = info.AllowCustomPaging,
                    PageSize = 20,
                };
                grid.Columns.Add(new ImageField { DataImageUrlField = "ImageUrl" });
                for (int i = 0; i < info.Columns.Count; i++)
                    grid.Columns.Add(new BoundField
                    {
                        DataField = info.Columns[i].Name ?? "Column" + i,
                        HeaderText = info.Columns[i].HeaderText,
                        SortExpression = info.SortByServer && info.ServerColumnNames != null && i < info.ServerColumnNames.Count ? info.ServerColumnNames[i] : null,
                    });
                grid.Sorting += Grid_Sorting;
                grid.PageIndexChanging += Grid_PageIndexChanging;
            }
            if (filterControl != null && info.FilterControlPosition == FRWDetailDisplayInformation.FilterControlPositions.Top && !info.FilterControlAsAddOnControl)
                list.Controls.Add(filterControl);
            LoadResources();
            if (grid != null)
                list.Controls.Add(grid);
            if (filterControl != null && filterControl.Parent == null)
                list.Controls.Add(filterControl);
            initFilterData |= a_fresh;
            ShowListParts();
        }

        /// <summary>
        /// Runs the visitor over the node's resources, filtered and sorted by the server, for the grid.
        /// </summary>
        private void LoadResources()
        {
            Resources = new OrderedHashtable();
            FRWListView listView = new FRWListView(info.Columns);
            container = Server.GetResources(ResourceObjectInfo.ID, Filter, Sort, !SortDescending);
            if (container == null)
                return;
            info.Visitor.SetListView(listView);
            container.Visit(info.Visitor, null);
            foreach (DataRow row in listView.DataSet.Tables[0].Rows)
                Resources.Add(row["ObjectID"], row);
            if (grid != null)
                grid.DataSource = listView.DataSet.Tables[0];
        }

        /// <summary>
        /// The grid is bound once, to the resources as the request leaves them.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (grid != null)
                grid.DataBind();
            replaced.ForEach(Unregister);
        }

        private void Page_LoadComplete(object sender, EventArgs e)
        {
            FRWFilterControl filter = filterControl as FRWFilterControl;
            if (container == null)
                return;
            if (ResourcesLoaded != null)
                ResourcesLoaded(this, new DetailView_EventArgsResources(container));
            if (filter != null && initFilterData)
            {
                filter.ActivateFilter();
                filter.InitFilterData(true);
            }
            initFilterData = false;
        }

        private void Grid_Sorting(object sender, GridViewSortEventArgs e)
        {
            SortDescending = Sort == e.SortExpression && !SortDescending;
            Sort = e.SortExpression;
            LoadResources();
        }

        private void Grid_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grid.PageIndex = e.NewPageIndex;
            LoadResources();
        }

        /// <summary>
        /// Takes the filter control's filter and lists what meets it; a replaced control's filter is passed over.
        /// </summary>
        internal void ApplyFilter(ATVisualFilter a_filter)
        {
            if (a_filter != Filter)
                return;
            if (grid != null)
                grid.PageIndex = 0;
            if (info != null)
                LoadResources();
        }

        public void SelectObject(string a_id)
        {
            SelectedObjectID = a_id;
        }

        public void TriggerSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        public void RefreshDetailDatas()
        {
            if (ResourceObjectInfo != null)
                BuildList(true);
        }

        /// <summary>
        /// Shows the list again: closes the dialogs unless they are kept, and refreshes the data if asked.
        /// </summary>
        public void ShowDetailView(bool a_keepDialogs, bool a_refresh)
        {
            if (!a_keepDialogs)
            {
                CloseDialogs();
                BuildDialog();
            }
            if (a_refresh)
                RefreshDetailDatas();
        }

        #region dialogs

        /// <summary>
        /// Forgets the open dialogs and the parameters they kept.
        /// </summary>
        private void CloseDialogs()
        {
            foreach (DetailViewDialog d in Dialogs)
                Page.Session.Remove(d.Key);
            Dialogs.Clear();
        }

        public void ShowDialog(string a_path, string a_actionId)
        {
            ShowSubDialog(a_path, a_actionId, ResourceObjectInfo);
        }

        /// <summary>
        /// Opens a dialog on top of the open one; Return goes back to it.
        /// </summary>
        public void ShowSubDialog(string a_path, string a_actionId, ATVisualObjectInfo a_objectInfo)
        {
            Dialogs.Add(new DetailViewDialog { Path = a_path, ActionID = a_actionId, ObjectInfo = a_objectInfo, Key = Guid.NewGuid().ToString() });
            BuildDialog();
        }

        public void Return()
        {
            Return(false);
        }

        /// <summary>
        /// Closes the top dialog, and refreshes the list's data when asked.
        /// </summary>
        public void Return(bool a_refresh)
        {
            if (Dialogs.Count > 0)
            {
                Page.Session.Remove(Dialogs[Dialogs.Count - 1].Key);
                Dialogs.RemoveAt(Dialogs.Count - 1);
            }
            BuildDialog();
            if (a_refresh && Dialogs.Count == 0)
                RefreshDetailDatas();
        }

        public void HideAddOnControl()
        {
            AddOnHidden = true;
            ShowListParts();
        }

        public void ShowAddOnControl()
        {
            AddOnHidden = false;
            ShowListParts();
        }

        /// <summary>
        /// A replaced control gives up its control state before the page saves it, so that the next
        /// request, which no longer has it, hands no successor its state (Mono hands control state
        /// out by position).
        /// </summary>
        private void Unregister(Control a_control)
        {
            Page.UnregisterRequiresControlState(a_control);
            foreach (Control child in a_control.Controls)
                Unregister(child);
        }

        private void BuildDialog()
        {
            replaced.AddRange(dialog.Controls.Cast<Control>());
            dialog.Controls.Clear();
            if (Dialogs.Count > 0)
            {
                DetailViewDialog top = Dialogs[Dialogs.Count - 1];
                CtrlPerformAction control = (CtrlPerformAction)Page.LoadControl(top.Path);
                control.ID = "Dialog" + Dialogs.Count;
                control.Dialog = top;
                if (ControlLoaded != null)
                    ControlLoaded(control);
                // a dialog sets up its controls on each request, so it keeps no view state that another could take over
                Panel frame = new Panel { ID = "Frame", CssClass = "dialog", EnableViewState = false };
                if (control is IPerformActionModal)
                {
                    frame.CssClass = "dialog modal";
                    IPerformActionModalFixedSize size = control as IPerformActionModalFixedSize;
                    if (size != null)
                    {
                        frame.Width = Unit.Pixel(size.ModalWidth);
                        frame.Height = Unit.Pixel(size.ModalHeight);
                    }
                }
                dialog.Controls.Add(frame);
                frame.Controls.Add(control);
            }
            ShowListParts();
        }

        /// <summary>
        /// While a dialog is open only the add-on control stays, unless it is hidden too.
        /// </summary>
        private void ShowListParts()
        {
            bool dialogOpen = Dialogs.Count > 0;
            bool addOn = info != null && info.FilterControlAsAddOnControl;
            foreach (Control c in list.Controls)
                c.Visible = c == filterControl && addOn ? !AddOnHidden : !dialogOpen;
        }

        #endregion

        protected override void Render(HtmlTextWriter writer)
        {
            ATVisualObjectInfo node = ResourceObjectInfo;
            writer.Write("<div class=\"detailview\" id=\"" + ClientID + "\">");
            if (node != null)
            {
                IATVisualObject shown = (SelectedObjectID == null ? null : Server.GetObject(SelectedObjectID)) ?? Server.GetObject(node.ID);
                string title = shown == null ? string.Empty : info == null ? shown.Name : string.Format(info.Title, shown.Name, shown.Description);
                writer.Write("<div class=\"detailheader\"><img alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl("~/" + Form.DisplayInfoService.GetImageURL(node.ObjectType))) + "\" />");
                writer.Write("<h2 class=\"title\">" + HttpUtility.HtmlEncode(title) + "</h2>");
                writer.Write("<span class=\"helptopic\">Help topic " + Form.DisplayInfoService.GetHelpTopicId(node.ObjectType) + "</span></div>");
            }
            RenderChildren(writer);
            writer.Write("</div>");
        }
    }
}
