using System;
using System.Data;
using System.Web;


using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;
using CALBEREL.GUI.Web.ConfigurationBase;
using CALBEREL.Atlas.Common;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    /// <summary>
    /// Visitor to collect the license user information for the detail list view.
    /// </summary>
    public class ListCollectorLicenseUserInfo : FRWListViewVisitor
    {
        # region Member variables

        /// <summary>
        /// Set by the constructor or by SetListView; Visit assumes it is set and that its first
        /// table already has the expected columns.
        /// </summary>
        private DataSet dataSet;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor: creates a visitor for the licenses containers in the navigation tree.
        /// <param name="dataSet">dataset for the information the visitor collects</param>
        /// </summary>
        public ListCollectorLicenseUserInfo(DataSet dataSet)
            : base()
        {
            this.dataSet = dataSet;
        }

        /// <summary>
        /// Constructor: creates a visitor without dataset.
        /// </summary>
        public ListCollectorLicenseUserInfo()
            : base()
        {
        }

        #endregion


        /// <summary>
        /// Sets the dataset of the corresponding FRWListView object before visiting.
        /// </summary>
        public override void SetListView(FRWListView listView)
        {
            this.dataSet = listView.DataSet;
        }


        /// <summary>
        /// This method is called by a visual object when this visitor is visiting it.
        /// The method sets the found information about the licenses of a license container in the dataset.
        /// </summary>
        /// <param name="node">object which was visited by the this visitor</param>
        /// <param name="param">additional parameters for the objects</param>
        /// <returns>-</returns>
        public override object Visit(IATVisualObject node, Object param)
        {
            // Containers add no row of their own; their leaf children are visited recursively, so
            // nested containers are flattened into one list.
            if (node.IsContainer())
            {
                // node has child accept visitor for every item
                IATVisualResourceCollection children = ((IATVisualResourceContainer)node).GetResources();
                // An empty container adds no rows.
                if (children.Count > 0)
                {
                    foreach (IATVisualObject child in children)
                    {
                        child.Visit(this, param);
                    }
                }
            }
            else
            {
                // node has no children.. insert into ListViewCollection
                DataRow row = dataSet.Tables[0].NewRow();

                // Every leaf under this view must carry a CFGLicenseUserInfo; any other object
                // data throws an InvalidCastException, and null data throws on the field access
                // below.
                CFGLicenseUserInfo info = (CFGLicenseUserInfo)node.ObjectData;

                row["ObjectID"] = node.ID;
                row["ParentID"] = node.ParentID;
                row["ObjectType"] = node.ObjectType;
                // Unlike the package list, this list sets a fixed user icon for every row.
                row["ImageUrl"] = "~/graphics/licenseuser.gif";
                // Columns 6 to 8 are reached by position and must line up with the three display
                // columns: product, owner and department.
                row[6] = node.Name;
                row[7] = info.LicenseOwner;
                row[8] = info.LicenseOwnerDepartment;
                dataSet.Tables[0].Rows.Add(row);
            }
            return null;
        }
    }
}
