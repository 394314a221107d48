// Stand-in for the framework's web controls (GUIFrameworkLibrary.Web, CALBEREL.GUI.Framework.Web),
// which are not to be had: only the members that the licence module calls or its views set.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALBEREL.Atlas.Visualization;

namespace CALBEREL.GUI.Framework.Web
{
    /// <summary>
    /// A user control that narrows or adds to the detail view's list.
    /// </summary>
    public class FRWFilterControl : UserControl
    {
        /// <summary>
        /// The detail view's filter, handed in when the control is loaded.
        /// </summary>
        protected internal ATVisualFilter m_filter;

        public DetailView DetailView
        {
            get { return DetailView.Find(this); }
        }

        /// <summary>
        /// Called when the control is shown for a node anew.
        /// </summary>
        public virtual void ActivateFilter()
        {
        }

        /// <summary>
        /// Called when the detail view has loaded its data; a_refresh when it was loaded anew.
        /// </summary>
        public virtual void InitFilterData(bool a_refresh)
        {
        }

        protected void TriggerFilterEvent(ATVisualFilter a_filter)
        {
            DetailView.ApplyFilter(a_filter);
        }
    }

    /// <summary>
    /// A message text; HTML, or the controls inside it.
    /// </summary>
    public class Message : Label
    {
        public Message()
        {
            CssClass = "message";
        }
    }

    /// <summary>
    /// The child containers of a node that the user may see, each as a link that selects it.
    /// </summary>
    public class CtrlContainerList : WebControl, IPostBackEventHandler
    {
        private readonly List<IATVisualObject> containers = new List<IATVisualObject>();
        private IFRWDisplayInfoService displayInfoService;

        public void Fill(IATVisualResourceContainer a_container, IFRWDisplayInfoService a_displayInfoService, StringCollection a_authorizationObjectTypeNames)
        {
            displayInfoService = a_displayInfoService;
            containers.Clear();
            foreach (IATVisualObject child in a_container.GetResources())
                if (child.IsContainer() && (a_authorizationObjectTypeNames == null || a_authorizationObjectTypeNames.Contains(child.ObjectType)))
                    containers.Add(child);
        }

        public void RaisePostBackEvent(string a_eventArgument)
        {
            string[] parts = a_eventArgument.Split('|');
            ((IApplicationMainFormConfiguration)Page).SelectByObjectTypes(new[] { parts[0] }, parts[1]);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Ul; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (IATVisualObject c in containers)
                writer.Write("<li><a href=\"javascript:" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, c.ObjectType + "|" + c.ID)) + "\"><img alt=\"\" src=\""
                    + HttpUtility.HtmlAttributeEncode(ResolveClientUrl("~/" + displayInfoService.GetImageURL(c.ObjectType))) + "\" /> " + HttpUtility.HtmlEncode(c.Name) + "</a></li>");
        }
    }

    public class SearchBoxSearchEventArgs : EventArgs
    {
        public SearchBoxSearchEventArgs(string a_text)
        {
            Text = a_text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// A search text with a search and a reset button.
    /// </summary>
    public class SearchBox : CompositeControl
    {
        private readonly TextBox textBox = new TextBox { ID = "Text" };
        private readonly Button search = new Button { ID = "Search", Text = "Search" };
        private readonly Button reset = new Button { ID = "Reset", Text = "Reset" };

        public event EventHandler<SearchBoxSearchEventArgs> Search;
        public event EventHandler Reset;

        public string Text
        {
            get { EnsureChildControls(); return textBox.Text; }
            set { EnsureChildControls(); textBox.Text = value; }
        }

        public override void Focus()
        {
            EnsureChildControls();
            textBox.Focus();
        }

        protected override void CreateChildControls()
        {
            Controls.Add(textBox);
            Controls.Add(search);
            Controls.Add(reset);
            search.Click += (s, e) => { if (Search != null) Search(this, new SearchBoxSearchEventArgs(textBox.Text)); };
            reset.Click += (s, e) => { textBox.Text = string.Empty; if (Reset != null) Reset(this, EventArgs.Empty); };
        }
    }

    /// <summary>
    /// The header of a dialog: image, title, description, help topic and help text, and the save
    /// and close buttons.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class CtrlDetailHeader : CompositeControl
    {
        private readonly LinkButton saveButton = new LinkButton { ID = "Save", Text = "Save", CssClass = "command command_save" };
        private readonly LinkButton closeButton = new LinkButton { ID = "Close", Text = "Close", CssClass = "command command_close" };
        private readonly PlaceHolder help = new PlaceHolder { ID = "Help" };

        public event EventHandler SaveDialog;
        public event EventHandler CloseDialog;

        public string Title { get; set; }
        public string Description { get; set; }
        public int HelpTopicId { get; set; }
        public string HitmapName { get; set; }
        public string ImageName { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(CtrlDetailHeader)), Browsable(false)]
        public ITemplate Help { get; set; }

        public LinkButton SaveButton
        {
            get { EnsureChildControls(); return saveButton; }
        }

        public LinkButton CloseButton
        {
            get { EnsureChildControls(); return closeButton; }
        }

        protected override void CreateChildControls()
        {
            Controls.Add(saveButton);
            Controls.Add(closeButton);
            Controls.Add(help);
            if (Help != null)
                Help.InstantiateIn(help);
            saveButton.Click += (s, e) => { if (SaveDialog != null) SaveDialog(this, e); };
            closeButton.Click += (s, e) => { if (CloseDialog != null) CloseDialog(this, e); };
        }

        protected override void Render(HtmlTextWriter writer)
        {
            saveButton.Visible = SaveDialog != null;
            closeButton.Visible = CloseDialog != null;
            writer.Write("<div class=\"detailheader dialogheader\" id=\"" + ClientID + "\">");
            if (!string.IsNullOrEmpty(ImageName))
                writer.Write("<img alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl("~/graphics/" + ImageName + ".png")) + "\" />");
            writer.Write("<h2 class=\"title\">" + HttpUtility.HtmlEncode(Title) + "</h2><p class=\"description\">" + HttpUtility.HtmlEncode(Description) + "</p>");
            writer.Write("<span class=\"helptopic\">Help topic " + HelpTopicId + "</span>");
            saveButton.RenderControl(writer);
            closeButton.RenderControl(writer);
            if (Help != null)
            {
                // the help is a page of its own (its head's styles are for it alone), shown in a frame
                StringWriter page = new StringWriter();
                help.RenderControl(new HtmlTextWriter(page));
                writer.Write("<details class=\"help\"><summary>Help</summary><iframe srcdoc=\"" + HttpUtility.HtmlAttributeEncode(page.ToString()) + "\"></iframe></details>");
            }
            writer.Write("</div>");
        }
    }

    /// <summary>
    /// A button of a PushButtonBar.
    /// </summary>
    public class PushButtonBarButton : LinkButton
    {
        public string ImageUrl { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ((PushButtonBar)Parent).OnClick(this);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(ImageUrl))
                writer.Write("<img alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(ImageUrl)) + "\" />");
            writer.Write(HttpUtility.HtmlEncode(Text));
        }
    }

    /// <summary>
    /// A row of buttons; Click names the pressed button as sender.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class PushButtonBar : WebControl
    {
        private readonly List<PushButtonBarButton> buttons = new List<PushButtonBarButton>();

        public event EventHandler Click;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<PushButtonBarButton> Buttons
        {
            get { return buttons; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            foreach (PushButtonBarButton button in buttons)
                Controls.Add(button);
        }

        internal void OnClick(PushButtonBarButton a_button)
        {
            if (Click != null)
                Click(a_button, EventArgs.Empty);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
    }

    public class PushButton : Button
    {
    }
}

namespace CALBEREL.GUI.Framework.Web.Services
{
    public static class HttpUtility
    {
        public static string UrlEncode(string a_text)
        {
            return System.Web.HttpUtility.UrlEncode(a_text);
        }
    }
}

namespace CALBEREL.GUI.Web.ConfigurationBase
{
    using System.Configuration;

    /// <summary>
    /// Settings of the web configuration application from web.config's appSettings; null when absent.
    /// </summary>
    public static class AppSettings
    {
        public static Uri OliveUri
        {
            get
            {
                string value = ConfigurationManager.AppSettings["OliveUri"];
                return string.IsNullOrEmpty(value) ? null : new Uri(value);
            }
        }

        public static string OliveCheckPage
        {
            get { return ConfigurationManager.AppSettings["OliveCheckPage"]; }
        }
    }

    public static class Constants
    {
        /// <summary>
        /// Help topics of the configuration application.
        /// </summary>
        public enum GUIHelpFiles
        {
            Intro = 1,
            LICPackage = 60,
            LICUser = 61,
            LICLine = 62,
        }
    }
}

namespace System.Web.UI.HtmlControls
{
    /// <summary>
    /// An iframe element on the server (Mono's System.Web lacks this class).
    /// </summary>
    public class HtmlIframe : HtmlContainerControl
    {
        public HtmlIframe() : base("iframe")
        {
        }
    }
}
