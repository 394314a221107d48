/*
 * Fills the first table of a list view's DataSet by walking a visual object tree. Containers
 * recurse into their children, and each leaf adds one row with its ID, parent, type, a fixed icon,
 * its name and the license owner from its CFGLicenseUserInfo data.
 */
using System.Data;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;
using CALBEREL.GUI.Framework;
using CALBEREL.GUI.Framework.Web;

namespace CALBEREL.GUI.Web.ConfigurationLicense
{
    /// <summary>
    /// Tabelle mit den Infozeilen (Name, Lizenzinhaber)
    /// </summary>
    public class ListCollectorLicenseLineInfo : FRWListViewVisitor
    {
        /// <summary>
        /// Set by the constructor or by SetListView; Visit needs it set before adding rows.
        /// </summary>
        DataSet dataSet;

        public ListCollectorLicenseLineInfo()
        {
        }

        public ListCollectorLicenseLineInfo(DataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public override void SetListView(FRWListView listView)
        {
            this.dataSet = listView.DataSet;
        }

        public override object Visit(IATVisualObject node, object param)
        {
            if (node.IsContainer())
            {
                IATVisualResourceCollection childCollection = ((IATVisualResourceContainer)node).GetResources();

                if (childCollection.Count > 0)
                {
                    foreach (IATVisualObject childNode in childCollection)
                        childNode.Visit(this, param);
                }
            }
            else
            {
                DataRow rowListView = dataSet.Tables[0].NewRow();

                CFGLicenseUserInfo objectInfoLine = (CFGLicenseUserInfo)node.ObjectData;

                rowListView["ObjectID"] = node.ID;
                rowListView["ParentID"] = node.ParentID;
                rowListView["ObjectType"] = node.ObjectType;
                rowListView["ImageUrl"] = "~/graphics/licenseline.gif";
                // Columns 6 and 7 are addressed by position, so the table must have the name and
                // owner columns there.
                rowListView[6] = node.Name;
                rowListView[7] = objectInfoLine.LicenseOwner;

                dataSet.Tables[0].Rows.Add(rowListView);
            }

            // Rows are added to the DataSet as a side effect; the return value is always null.
            return null;
        }
    }
}
