/*
 * Turns a search text and a product drop-down into license-user filter elements and raises the
 * base control's filter event with them. On init the product list comes from a license action and
 * is bound sorted by name with nothing selected. Each load wires the search box's search and reset
 * events. After load completes, the product index is compared with the one kept in session, so
 * only a changed selection rebuilds the filter. SetFilter always starts from an emptied m_filter.
 */
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    public class CtrlFilterDetailListLicenseUser : FRWFilterControl
    {
        protected DropDownList DropDownListProduct;
        protected SearchBox SearchBox;

        /// <summary>
        /// Only clears the inputs; no filter is rebuilt or raised until the next search, reset or
        /// product change.
        /// </summary>
        public override void ActivateFilter()
        {
            SearchBox.Text = string.Empty;
            DropDownListProduct.SelectedIndex = -1;
        }

        private void SetFilter()
        {
            if (m_filter != null)
            {
                // Elements are rebuilt from scratch, so a criterion cleared in the UI leaves the
                // filter instead of lingering.
                m_filter.RemoveAllFilterElements();
                if (!SearchBox.Text.Equals(string.Empty))
                {
                    IATVisualFilterElement Filter = m_filter.AddFilterElement("LicenseOwner");
                    Filter.CompareOperator = ATVisualFilterService.Operators.Contains;
                    Filter.FilterValue = SearchBox.Text;
                }
                if (DropDownListProduct.SelectedIndex != -1)
                {
                    // An item whose value is the empty GUID adds no product criterion, the same as
                    // having no selection.
                    if (DropDownListProduct.SelectedValue != Atlas.ATGuid.EmptyGuid().ToString())
                    {
                        IATVisualFilterElement Filter = m_filter.AddFilterElement("ProductGuid");
                        Filter.FilterValue = DropDownListProduct.SelectedItem.Value;
                        Filter.CompareOperator = ATVisualFilterService.Operators.Equal;
                    }
                }
                // Raised even when no element was added, in which case it passes an empty filter.
                TriggerFilterEvent(m_filter);
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            ATVisualObjectInfo Info = DetailView.ResourceObjectInfo;
            // The last argument picks the container type from the detail view's resource object.
            // It is user info when the object's ID or parent ID equals the given GUID, line info
            // otherwise, and an empty string when there is no object.
            IATVisualActionResult ReturnResult = FRWClientConnector.Instance.ActionManager.ExecuteAction("ConfigModule", "ActionManager.License"
                , Atlas.ATGuid.EmptyGuid().ToString(), "00000000-0000-0000-0000-000000000256", "Licenses.Container.LicensePackage", "Action.License.ProductList"
                , new ATVisualParamString(
                Info == null ? string.Empty :
                    Info.ID == "00000000-0000-0000-0000-000000000258" || Info.ParentID == "00000000-0000-0000-0000-000000000258" ? "Licenses.Container.LicenseInfoUser" :
                    "Licenses.Container.LicenseInfoLine"));

            if (ReturnResult != null)
            {
                CFGLicenseProductListParam ResultParam = (CFGLicenseProductListParam)ReturnResult.Param;
                DataView DV = ResultParam.ProductList.Tables[0].DefaultView;
                DV.Sort = "Name";
                DropDownListProduct.DataSource = DV;
                DropDownListProduct.DataTextField = "Name";
                DropDownListProduct.DataValueField = "Guid";
                DropDownListProduct.DataBind();
                // Clears any selection DataBind left behind, so the list starts with nothing
                // chosen.
                DropDownListProduct.SelectedIndex = -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //register eventhandler for search button
            SearchBox.Reset += new EventHandler(SearchBox_Reset);
            SearchBox.Search += SearchBox_Search;

            // detect page load complete
            Page.LoadComplete += new EventHandler(Page_LoadComplete);

            //set focus on the first textbox
            SearchBox.Focus();
        }

        private void Page_LoadComplete(object sender, EventArgs e)
        {
            // Detects if the selection in the product dropdown has been changed --> fire event
            if (Session["FilterDetailListLicenseUser_Product"] != null)
            {
                // For example, a stored index of 2 and a current index of 5 rebuild the filter,
                // while an unchanged index does nothing. The first request only records the value.
                if ((int)Session["FilterDetailListLicenseUser_Product"] != DropDownListProduct.SelectedIndex)
                {
                    SetFilter();
                }
            }
            // Store selection of product dropdown into sessions
            Session["FilterDetailListLicenseUser_Product"] = DropDownListProduct.SelectedIndex;
        }

        void SearchBox_Reset(object sender, EventArgs e)
        {
            DropDownListProduct.SelectedIndex = -1;
            // Removing the stored index keeps Page_LoadComplete from calling SetFilter a second
            // time; it then just stores -1.
            Session.Remove("FilterDetailListLicenseUser_Product");
            SetFilter();
        }

        void SearchBox_Search(object sender, SearchBoxSearchEventArgs e)
        {
            SetFilter();
        }
    }
}
