// Stand-in for Telerik's RadTreeView (Telerik.Web.UI), which is not to be had: a tree of nodes whose
// text is HTML, kept in view state, with a postback when an enabled node is clicked.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Keeps a tree of nodes in view state as nested object arrays and renders it as nested lists.
    /// Each enabled node posts back its path of indexes, such as "0_2". On that postback the
    /// control selects the clicked node alone and raises NodeClick. A path past the end of a level,
    /// or a disabled node, changes nothing.
    /// </summary>
    public delegate void RadTreeViewEventHandler(object sender, RadTreeNodeEventArgs e);

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode a_node)
        {
            Node = a_node;
        }

        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeNode
    {
        private readonly List<RadTreeNode> nodes = new List<RadTreeNode>();

        public RadTreeNode(string a_text, string a_value)
        {
            Text = a_text;
            Value = a_value;
            Enabled = true;
        }

        public string Text { get; set; }
        public string Value { get; set; }
        public string ImageUrl { get; set; }
        public string ContentCssClass { get; set; }
        public bool Enabled { get; set; }
        public bool Selected { get; set; }

        public List<RadTreeNode> Nodes
        {
            get { return nodes; }
        }
    }

    public class RadTreeView : WebControl, IPostBackEventHandler
    {
        private readonly List<RadTreeNode> nodes = new List<RadTreeNode>();

        public event RadTreeViewEventHandler NodeClick;

        public List<RadTreeNode> Nodes
        {
            get { return nodes; }
        }

        public RadTreeNode SelectedNode
        {
            get { return Find(nodes, n => n.Selected); }
        }

        private static RadTreeNode Find(List<RadTreeNode> a_nodes, Predicate<RadTreeNode> a_match)
        {
            foreach (RadTreeNode node in a_nodes)
            {
                RadTreeNode found = a_match(node) ? node : Find(node.Nodes, a_match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void RaisePostBackEvent(string a_eventArgument)
        {
            // the argument is the node's path of indexes, e.g. "0_2"
            List<RadTreeNode> level = nodes;
            RadTreeNode clicked = null;
            foreach (string index in a_eventArgument.Split('_'))
            {
                int i = int.Parse(index);
                if (i >= level.Count)
                    return;
                clicked = level[i];
                level = clicked.Nodes;
            }
            if (clicked == null || !clicked.Enabled)
                return;
            Find(nodes, n => { n.Selected = false; return false; });
            clicked.Selected = true;
            if (NodeClick != null)
                NodeClick(this, new RadTreeNodeEventArgs(clicked));
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Save(nodes));
        }

        protected override void LoadViewState(object a_savedState)
        {
            Pair state = (Pair)a_savedState;
            base.LoadViewState(state.First);
            nodes.Clear();
            Load(nodes, (object[])state.Second);
        }

        private static object[] Save(List<RadTreeNode> a_nodes)
        {
            return a_nodes.ConvertAll(n => (object)new object[] { n.Text, n.Value, n.ImageUrl, n.ContentCssClass, n.Enabled, n.Selected, Save(n.Nodes) }).ToArray();
        }

        private static void Load(List<RadTreeNode> a_nodes, object[] a_saved)
        {
            foreach (object[] s in a_saved)
            {
                RadTreeNode node = new RadTreeNode((string)s[0], (string)s[1]) { ImageUrl = (string)s[2], ContentCssClass = (string)s[3], Enabled = (bool)s[4], Selected = (bool)s[5] };
                Load(node.Nodes, (object[])s[6]);
                a_nodes.Add(node);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Render(writer, nodes, string.Empty);
        }

        private void Render(HtmlTextWriter writer, List<RadTreeNode> a_nodes, string a_path)
        {
            writer.Write("<ul class=\"rtUL\">");
            for (int i = 0; i < a_nodes.Count; i++)
            {
                RadTreeNode node = a_nodes[i];
                string path = a_path + i;
                writer.Write("<li class=\"rtLI\"><div class=\"" + (node.Selected ? "rtSelected" : "rtIn") + "\">");
                if (!string.IsNullOrEmpty(node.ImageUrl))
                    writer.Write("<img class=\"rtImg\" alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(node.ImageUrl)) + "\" />");
                string content = "<span class=\"" + HttpUtility.HtmlAttributeEncode(node.ContentCssClass) + "\">" + node.Text + "</span>";
                if (node.Enabled)
                    writer.Write("<a href=\"javascript:" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, path)) + "\">" + content + "</a>");
                else
                    writer.Write(content);
                writer.Write("</div>");
                if (node.Nodes.Count > 0)
                    Render(writer, node.Nodes, path + "_");
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }
    }
}
