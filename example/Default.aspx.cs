/*
 * Shows the configuration server's objects as a tree and the selected one in the detail view, and
 * reports action outcomes in a message label. Every change of view goes through Select, which
 * marks the tree node and hides the licence counts before the detail view loads a control. That
 * control is then searched for a validity information control, whose report shows the counts
 * again.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using CALBEREL.GUI.Web.ConfigurationLicense;
using Telerik.Web.UI;

namespace CALBEREL.GUI.Web.Configuration
{
    /// <summary>
    /// The host example's main form: the configuration server's navigation tree, the action pad,
    /// the detail view and a message area.
    /// </summary>
    public class Default : Page, IApplicationMainFormConfiguration
    {
        protected RadTreeView Navigation;
        protected Label LabelMessage;
        protected Label LabelLicenseCounts;
        protected FRWActionPad ActionPad;
        protected DetailView DetailViewMain;

        private readonly DisplayInfoService displayInfoService = new DisplayInfoService();

        public DetailView DetailView
        {
            get { return DetailViewMain; }
        }

        public IFRWDisplayInfoService DisplayInfoService
        {
            get { return displayInfoService; }
        }

        public StringCollection AuthorizationObjectTypeNames
        {
            get
            {
                StringCollection names = new StringCollection();
                // Flattens the subtrees of all roots and keeps each type once, so objects of types
                // A, B, A give A, B.
                names.AddRange(ConfigurationServer.Flatten(Server.GetRoots()).Select(o => o.ObjectType).Distinct().ToArray());
                return names;
            }
        }

        /// <summary>
        /// Hides Page.Server, so inside this class Server means the configuration server's action
        /// manager, not the HTTP server utility.
        /// </summary>
        private new static ConfigurationServer Server
        {
            get { return FRWClientConnector.Instance.ActionManager; }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The handlers are wired on every request, so they are in place when a postback raises
            // the events.
            new DisplayInfoFactory().RegisterActionHandler(this, ActionPad);
            Navigation.NodeClick += (s, a) => Select(a.Node.Value);
            DetailViewMain.ControlLoaded += DetailView_ControlLoaded;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillTree();
                Select(ConfigurationServer.RootID);
            }
        }

        private void FillTree()
        {
            Navigation.Nodes.Clear();
            foreach (VisualObject root in Server.GetRoots())
                Navigation.Nodes.Add(CreateNode(root));
        }

        private RadTreeNode CreateNode(VisualObject a_object)
        {
            // The name is HTML-encoded because node text is written as markup. The value holds the
            // ID that node clicks pass to Select, and the image path is made app-relative with ~/.
            RadTreeNode node = new RadTreeNode(HttpUtility.HtmlEncode(a_object.Name), a_object.ID) { ImageUrl = "~/" + displayInfoService.GetImageURL(a_object.ObjectType) };
            foreach (VisualObject child in a_object.Children)
                node.Nodes.Add(CreateNode(child));
            return node;
        }

        private void Select(string a_id)
        {
            VisualObject selected = Server.GetObject(a_id);
            if (selected == null)
                return;
            MarkSelected(Navigation.Nodes, a_id);
            // The label is hidden before ShowNode, so counts from the previous node disappear
            // unless the newly loaded control reports them again.
            LabelLicenseCounts.Visible = false;
            DetailViewMain.ShowNode(selected);
        }

        private static void MarkSelected(System.Collections.Generic.List<RadTreeNode> a_nodes, string a_id)
        {
            foreach (RadTreeNode node in a_nodes)
            {
                // Selects each node at any depth whose value equals the id and deselects all the
                // others.
                node.Selected = node.Value == a_id;
                MarkSelected(node.Nodes, a_id);
            }
        }

        public void SelectByObjectTypes(string[] a_objectTypes, string a_id)
        {
            // Takes the first object in flattened order whose type is listed and, when an id is
            // given, whose ID matches. A null id takes the first object of any listed type, and no
            // match changes nothing.
            VisualObject found = ConfigurationServer.Flatten(Server.GetRoots()).FirstOrDefault(o => a_objectTypes.Contains(o.ObjectType) && (a_id == null || o.ID == a_id));
            if (found != null)
                Select(found.ID);
        }

        public void ShowError(string a_text)
        {
            LabelMessage.CssClass = "error";
            LabelMessage.Text = HttpUtility.HtmlEncode(a_text);
        }

        public void ShowMessage(string a_text)
        {
            LabelMessage.CssClass = "success";
            LabelMessage.Text = HttpUtility.HtmlEncode(a_text);
        }

        /// <summary>
        /// Builds the tree anew; when the shown node is gone, its parent is shown.
        /// </summary>
        public void RefreshTree()
        {
            // The tree is rebuilt first so that Select marks nodes in the new tree. If the parent
            // is gone too, Select leaves the view as it was.
            FillTree();
            var shown = DetailViewMain.ResourceObjectInfo;
            if (shown != null)
                Select(Server.GetObject(shown.ID) != null ? shown.ID : shown.ParentID);
        }

        /// <summary>
        /// Shows the licence counts that a validity information control reports.
        /// </summary>
        private void DetailView_ControlLoaded(Control a_control)
        {
            // The search recurses into every child control, so a validity control nested at any
            // depth is found. For example, a report of 2 and 3 reads "Expired licenses: 2,
            // licenses about to expire: 3".
            CtrlLicensesValidInformation information = a_control as CtrlLicensesValidInformation;
            if (information != null)
                information.LicensesBound += (expired, willExpire) =>
                {
                    LabelLicenseCounts.Visible = true;
                    LabelLicenseCounts.Text = string.Format("Expired licenses: {0}, licenses about to expire: {1}", expired, willExpire);
                };
            foreach (Control child in a_control.Controls)
                DetailView_ControlLoaded(child);
        }
    }
}
