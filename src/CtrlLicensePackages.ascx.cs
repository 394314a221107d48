/*
 * Renders license packages as a tree, with one node per resource row. Each package node holds a
 * disabled header node of column titles and one disabled node per product read from the row's
 * product XML. Product nodes show the name, a user or server base, a validity text, and the total
 * and leased counts, with warning and alternating-row CSS classes. The tree is rebuilt only when
 * InitFilterData asks for a refresh. The first package is then selected and pushed to the detail
 * view as if clicked; an empty tree is replaced by an info heading.
 */
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Visualization;
using CALBEREL.GUI.Framework.Web;
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    public class CtrlLicensePackages : FRWFilterControl
    {
        protected HtmlGenericControl H1Info;
        protected RadTreeView RadTreeView;
        protected System.Web.UI.UserControl CtrlLicensesValidInformation;

        private void FillTreeView()
        {
            // Each resource value is taken as a DataRow: column 6 gives the package text, ObjectID
            // the node value and column 7 the product XML.
            System.Collections.Hashtable Resources = DetailView.Resources;
            // Clearing first keeps repeated refreshes from adding duplicate packages.
            RadTreeView.Nodes.Clear();

            foreach (System.Data.DataRow Row in Resources.Values)
            {
                // Container uebertragen und diesem Kinder anlegen
                RadTreeNode RTNContainer = new RadTreeNode((string)Row[6], (string)Row["ObjectID"]) { ImageUrl = "~/graphics/licensepackage.gif" };
                // The header node has an empty value, so RadTreeView_NodeClick skips it and it
                // never selects anything in the detail view.
                RadTreeNode RTNHeader = new RadTreeNode(String.Concat
                    ("<span class=\"license_productname\">", ResX.Ids_ProductInfo_Column_Name, "</span>"
                    , "<span class=\"license_productinfo\">"
                    , "<span class=\"license_productinfo_base\">", ResX.Ids_ProductInfo_Column_Base, "</span>"
                    , "<span class=\"license_productinfo_validuntil\">", ResX.Ids_ProductInfo_Column_ValidUntil, "</span>"
                    , "<span class=\"license_productinfo_totalcount\">", ResX.Ids_ProductInfo_Column_TotalCount, "</span>"
                    , "<span class=\"license_productinfo_leasedlicensecount\">", ResX.Ids_ProductInfo_Column_LeasedLicenseCount, "</span> "
                    , "</span>"), string.Empty) { ContentCssClass = "license_productinfo", Enabled = false, ImageUrl = "~/graphics/licensepackage_productinfo.gif" };

                RTNContainer.Nodes.Add(RTNHeader);

                ATLicenseProductList Products = ATLicenseProductList.FromXml((string)Row[7]);
                // Counts products within this package only, so row striping restarts under each
                // package and the header is not counted.
                int i = 0;
                foreach (ATLicenseProduct Product in Products)
                {
                    // Holds the warning class for expired products or those expiring today. The
                    // product node later appends license_productodd at odd positions, e.g. i = 1
                    // for the second product, while the first (i = 0) stays plain.
                    string CssClassName = string.Empty;
                    // Anzahl der gueltigen Tage
                    StringBuilder sb = new StringBuilder();
                    // With a ValidUntil date, the text shows the date in short format, worded for
                    // demo or regular licenses, followed by the days from Expiration. Without a
                    // date, it says demo or unlimited.
                    if (Product.ValidUntil != null)
                    {
                        if (Product.IsDemo)
                        {
                            sb.Append(ResX.Ids_ProductInfo_IsDemoValidUntil(Product.ValidUntil.Value.ToString("d")));
                        }
                        else
                        {
                            sb.Append(ResX.Ids_ProductInfo_ValidUntil(Product.ValidUntil.Value.ToString("d")));
                        }
                        sb.Append(", ");
                        int Expiration = Product.Expiration;
                        // Zero and negative values get the warning class: -5 reads as invalid for
                        // 5 days, -1 as invalid since one day, and 0 as invalid today. A value of
                        // 1 reads as one day left, and 2 or more as that count of days.
                        if (Expiration < -1)
                        {
                            CssClassName = "license_productwarning";
                            sb.Append(ResX.Ids_ProductInfo_InvalidSinceDays(-Expiration));
                        }
                        else if (Expiration.Equals(-1))
                        {
                            CssClassName = "license_productwarning";
                            sb.Append(ResX.Ids_ProductInfo_InvalidSinceDay);
                        }
                        else if (Expiration.Equals(0))
                        {
                            CssClassName = "license_productwarning";
                            sb.Append(ResX.Ids_ProductInfo_InvalidToday);
                        }
                        else if (Expiration.Equals(1))
                        {
                            sb.Append(ResX.Ids_ProductInfo_ValidForDay);
                        }
                        else
                        {
                            sb.Append(ResX.Ids_ProductInfo_ValidForDays(Expiration));
                        }
                    }
                    else if (Product.IsDemo)
                    {
                        sb.Append(ResX.Ids_ProductInfo_IsDemo);
                    }
                    else
                    {
                        sb.Append(ResX.Ids_ProductInfo_ValidUnlimited);
                    }

                    // Produkt auf Container Container anlegen                                                   
                    RadTreeNode RTNProduct = new RadTreeNode(String.Concat
                        ("<span class=\"license_productname\">", Product.ProductName, "</span>"
                        , "<span class=\"license_productinfo\">"
                        , "<span class=\"license_productinfo_base\">", Product.LicenseForUsers ? "User" : "Server", "</span>"
                        , "<span class=\"license_productinfo_validuntil\">", sb, "</span>"
                        , "<span class=\"license_productinfo_totalcount\">", Product.TotalCount, "</span>"
                        , "<span class=\"license_productinfo_leasedlicensecount\">", Product.LeasedLicenseCount, "</span>"
                        , "</span>"), string.Empty) { ContentCssClass = (i++ % 2 == 0 ? CssClassName : CssClassName + " license_productodd"), Enabled = false, ImageUrl = "~/graphics/licensepackage_product.gif" };

                    RTNContainer.Nodes.Add(RTNProduct);
                }
                RadTreeView.Nodes.Add(RTNContainer);
            }

            // An empty resource set hides the tree and shows the H1Info heading instead.
            if (RadTreeView.Nodes.Count.Equals(0))
            {
                H1Info.Visible = true;
                RadTreeView.Visible = false;
            }
            else
            {
                H1Info.Visible = false;
                RadTreeView.Visible = true;
                // Selecting the first package and calling the click handler directly makes the
                // detail view follow it without a user click. The handler reads SelectedNode
                // rather than its arguments, so null arguments are fine.
                RadTreeView.Nodes[0].Selected = true;
                RadTreeView_NodeClick(null, null);
            }
        }

        /// <summary>
        /// With a_refresh false, the tree is left as it is.
        /// </summary>
        public override void InitFilterData(bool a_refresh)
        {
            // Anzeige fuellen, nur falls ein Refresh durchgefuehrt werden muss (soll)
            if (a_refresh)
            {
                FillTreeView();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            H1Info.InnerHtml = ResX.Ids_CtrlLicensePackages_H1Info_InnerHtml;
            RadTreeView.NodeClick += new RadTreeViewEventHandler(RadTreeView_NodeClick);
        }

        private void RadTreeView_NodeClick(object sender, RadTreeNodeEventArgs e)
        {
            RadTreeNode Node = RadTreeView.SelectedNode;
            // Only package nodes carry an ObjectID value; header and product nodes have empty
            // values and are ignored.
            if (Node.Value.Length > 0)
            {
                DetailView Container = DetailView.Find(this);
                Container.SelectObject(Node.Value);
                Container.TriggerSelectedIndexChanged();
            }
        }
    }
}
