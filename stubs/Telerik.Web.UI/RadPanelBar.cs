// Stand-in for Telerik's RadPanelBar (Telerik.Web.UI), which is not to be had: panels, each with a
// header text over the controls declared inside it.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(false), PersistChildren(true)]
    public class RadPanelBar : WebControl
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPanelItem : Control
    {
        public string Text { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"rpItem\" id=\"" + ClientID + "\"><div class=\"rpHeader\">" + HttpUtility.HtmlEncode(Text) + "</div><div class=\"rpContent\">");
            RenderChildren(writer);
            writer.Write("</div></div>");
        }
    }
}
