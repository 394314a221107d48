// Stand-in for the framework's list model (GUIFrameworkLibrary.Web, CALBEREL.GUI.Framework), which
// is not to be had: what a module's display information factory hands the detail view.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using CALBEREL.Atlas.Common;
using CALBEREL.Atlas.Visualization;

namespace CALBEREL.GUI.Framework
{
    /// <summary>
    /// A display column of the detail list: its header and the name of its data column.
    /// </summary>
    public class FRWResourceDetailColumn
    {
        public FRWResourceDetailColumn(string a_headerText, string a_name)
        {
            HeaderText = a_headerText;
            Name = a_name;
        }

        public FRWResourceDetailColumn(string a_headerText, int a_width)
        {
            HeaderText = a_headerText;
            Width = a_width;
        }

        public string HeaderText { get; private set; }
        public string Name { get; private set; }
        public int Width { get; private set; }
    }

    /// <summary>
    /// How the detail view shows the objects of one type.
    /// </summary>
    public class FRWDetailDisplayInformation
    {
        public enum FilterControlPositions
        {
            Bottom,
            Top,
        }

        public FRWDetailDisplayInformation(string a_title, string a_description, string a_imageUrl, List<FRWResourceDetailColumn> a_columns, FRWListViewVisitor a_visitor)
        {
            Title = a_title;
            Description = a_description;
            ImageUrl = a_imageUrl;
            Columns = a_columns;
            Visitor = a_visitor;
            ShowGrid = true;
            ShowActionList = true;
        }

        public string Title { get; private set; }
        public string Description { get; private set; }
        public string ImageUrl { get; private set; }
        public List<FRWResourceDetailColumn> Columns { get; private set; }
        public FRWListViewVisitor Visitor { get; private set; }
        public string FilterControl { get; set; }
        public FilterControlPositions FilterControlPosition { get; set; }
        public bool FilterControlAsAddOnControl { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowActionList { get; set; }
        public bool AllowCustomPaging { get; set; }
        public bool SortByServer { get; set; }
        public StringCollection ServerColumnNames { get; set; }
        public string ServerColumnNameForImageColumn { get; set; }
    }

    /// <summary>
    /// The list that a visitor fills: one table, six fixed columns, then the display columns.
    /// </summary>
    public class FRWListView
    {
        public static readonly string[] FixedColumns = { "ObjectID", "ParentID", "ObjectType", "ImageUrl", "Name", "Description" };

        public FRWListView(List<FRWResourceDetailColumn> a_columns)
        {
            DataTable table = new DataTable("Resources");
            foreach (string name in FixedColumns)
                table.Columns.Add(name, typeof(string));
            for (int i = 0; i < a_columns.Count; i++)
                table.Columns.Add(a_columns[i].Name ?? "Column" + i, typeof(object));
            DataSet = new DataSet();
            DataSet.Tables.Add(table);
        }

        public DataSet DataSet { get; private set; }
    }

    /// <summary>
    /// Turns the nodes of a container into rows of a list view.
    /// </summary>
    public abstract class FRWListViewVisitor : IATVisitor
    {
        public abstract void SetListView(FRWListView listView);

        public abstract object Visit(IATVisualObject node, object param);
    }

    /// <summary>
    /// A visitor that collects nothing, for views without a list.
    /// </summary>
    public class ListCollectorDummy : FRWListViewVisitor
    {
        public override void SetListView(FRWListView listView)
        {
        }

        public override object Visit(IATVisualObject node, object param)
        {
            return null;
        }
    }
}
