// Stand-in for the configuration server that FRWClientConnector talks to, which is not to be had.
// It loads one data file (dates as days from today) into memory, builds the navigation tree from
// it and answers the actions that the licence module names; changes stay in memory while the site
// runs. Importing a licence package is a licence check, and this stand-in always refuses it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Common;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.License;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Config.License;

namespace CALBEREL.GUI.Framework
{
    /// <summary>
    /// The client's connection to the configuration server.
    /// </summary>
    public class FRWClientConnector
    {
        private static FRWClientConnector instance;

        public static FRWClientConnector Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Connects to the server stand-in that answers from the given data file.
        /// </summary>
        public static void Connect(string a_dataFile)
        {
            instance = new FRWClientConnector { ActionManager = new ConfigurationServer(a_dataFile) };
        }

        public ConfigurationServer ActionManager { get; private set; }
    }

    /// <summary>
    /// A node of the navigation tree.
    /// </summary>
    public class VisualObject : IATVisualResourceContainer
    {
        public readonly List<VisualObject> Children = new List<VisualObject>();
        private readonly bool container;

        public VisualObject(string a_parentId, string a_id, string a_objectType, string a_name, bool a_container)
        {
            ParentID = a_parentId;
            ID = a_id;
            ObjectType = a_objectType;
            Name = a_name;
            container = a_container;
        }

        public string ID { get; private set; }
        public string ParentID { get; private set; }
        public string ObjectType { get; private set; }
        public string Name { get; private set; }
        public string Description { get; internal set; }
        public object ObjectData { get; internal set; }

        public bool IsContainer()
        {
            return container;
        }

        public object Visit(IATVisitor visitor, object param)
        {
            return visitor.Visit(this, param);
        }

        public IATVisualResourceCollection GetResources()
        {
            return new Collection(Children);
        }

        private class Collection : IATVisualResourceCollection
        {
            private readonly List<VisualObject> items;

            public Collection(List<VisualObject> a_items)
            {
                items = a_items;
            }

            public int Count
            {
                get { return items.Count; }
            }

            public IEnumerator GetEnumerator()
            {
                return items.GetEnumerator();
            }
        }
    }

    /// <summary>
    /// One action that the server offers on an object type; a dialog path when it opens a dialog.
    /// </summary>
    public class ServerAction
    {
        public string ID;
        public string Text;
        public string Dialog;
    }

    public class ConfigurationServer : IATActionManager
    {
        public const string RootID = "00000000-0000-0000-0000-000000000255";
        public const string PackagesID = "00000000-0000-0000-0000-000000000256";
        public const string LinesID = "00000000-0000-0000-0000-000000000257";
        public const string UsersID = "00000000-0000-0000-0000-000000000258";
        public const string ContingentsID = "00000000-0000-0000-0000-000000000259";
        public const string BranchesID = "00000000-0000-0000-0000-000000000201";
        public const string ValidCountRowID = "00000000-0000-0000-0000-000000000001";
        public const string SumRowID = "00000000-0000-0000-0000-000000000002";

        private static readonly Dictionary<string, ServerAction[]> actions = new Dictionary<string, ServerAction[]>
        {
            { "Licenses.Container.LicensePackage", new[] { new ServerAction { ID = "Action.License.AddPackage", Text = "Add license package" }, new ServerAction { ID = "Action.License.Olive", Text = "Olive" } } },
            { "Licenses.LicensePackage", new[] { new ServerAction { ID = "Action.License.RemovePackage", Text = "Remove license package" } } },
            { "Licenses.Container.LicenseContingents", new[] { new ServerAction { ID = "Action.LicenseContingents.Settings", Text = "License contingents settings", Dialog = "~/WebConfigurationLicense/CtrlLicenseContingentsSettings.ascx" } } },
            { "Branch.ObjectType", new[] { new ServerAction { ID = "Branch.ActionLicenseContingents", Text = "License contingents", Dialog = "~/WebConfigurationLicense/CtrlBranchLicenseContingents.ascx" } } },
        };

        private readonly object sync = new object();
        private readonly XElement data;

        public ConfigurationServer(string a_dataFile)
        {
            data = XElement.Load(a_dataFile);
            ATProductCALBEREL product;
            Enum.TryParse((string)data.Attribute("Product"), out product);
            ATResourceServices.RegisterProductInfo(new ATProductInfo(product));
        }

        private static string Days(XElement e, string a_attribute, Func<DateTime, string> a_format)
        {
            int? days = (int?)e.Attribute(a_attribute);
            return days == null ? null : a_format(DateTime.Today.AddDays(days.Value));
        }

        private IEnumerable<XElement> Section(string a_name)
        {
            return data.Elements(a_name).Elements();
        }

        private string ProductName(string a_guid)
        {
            return Section("Products").Where(p => (string)p.Attribute("Guid") == a_guid).Select(p => (string)p.Attribute("Name")).FirstOrDefault();
        }

        private ATLicenseProductList PackageProducts(XElement a_package)
        {
            ATLicenseProductList list = new ATLicenseProductList();
            list.AddRange(a_package.Elements("Product").Select(p => new ATLicenseProduct
            {
                ProductName = ProductName((string)p.Attribute("Guid")),
                LicenseForUsers = (bool?)p.Attribute("LicenseForUsers") ?? false,
                ValidUntil = (int?)p.Attribute("ValidInDays") == null ? (DateTime?)null : DateTime.Today.AddDays((int)p.Attribute("ValidInDays")),
                IsDemo = (bool?)p.Attribute("IsDemo") ?? false,
                TotalCount = (int?)p.Attribute("TotalCount") ?? 0,
                LeasedLicenseCount = (int?)p.Attribute("LeasedLicenseCount") ?? 0,
            }));
            return list;
        }

        /// <summary>
        /// The roots of the navigation tree, built from the current state.
        /// </summary>
        public List<VisualObject> GetRoots()
        {
            lock (sync)
            {
                string none = ATGuid.EmptyGuid().ToString();
                VisualObject root = new VisualObject(none, RootID, "Licenses.Container.Root", "Licenses", true);
                VisualObject packages = new VisualObject(RootID, PackagesID, "Licenses.Container.LicensePackage", "License packages", true);
                VisualObject users = new VisualObject(RootID, UsersID, "Licenses.Container.LicenseInfoUser", "Licensed users", true);
                VisualObject lines = new VisualObject(RootID, LinesID, "Licenses.Container.LicenseInfoLine", "License lines", true);
                VisualObject contingents = new VisualObject(RootID, ContingentsID, "Licenses.Container.LicenseContingents", "License contingents", true);
                root.Children.AddRange(new[] { packages, users, lines, contingents });

                foreach (XElement p in Section("Packages"))
                    packages.Children.Add(new VisualObject(PackagesID, (string)p.Attribute("Id"), "Licenses.LicensePackage", (string)p.Attribute("Name"), false) { Description = (string)p.Attribute("Number"), ObjectData = PackageProducts(p).ToXml() });
                AddSingleLicenses(users, "Users");
                AddSingleLicenses(lines, "Lines");

                VisualObject branches = new VisualObject(none, BranchesID, "Branch.Container", "Branches", true);
                foreach (XElement b in Section("Branches"))
                    branches.Children.Add(new VisualObject(BranchesID, (string)b.Attribute("Guid"), "Branch.ObjectType", (string)b.Attribute("Name"), false));
                return new List<VisualObject> { root, branches };
            }
        }

        private void AddSingleLicenses(VisualObject a_container, string a_section)
        {
            int i = 0;
            foreach (XElement u in Section(a_section))
            {
                string product = (string)u.Attribute("Product");
                a_container.Children.Add(new VisualObject(a_container.ID, a_container.ID.Substring(0, 27) + a_container.ID.Substring(33) + (++i).ToString("D6"), "Licenses.SingleLicense", ProductName(product), false)
                {
                    ObjectData = new CFGLicenseUserInfo { ProductGuid = product, ProductName = ProductName(product), LicenseOwner = (string)u.Attribute("Owner"), LicenseOwnerDepartment = (string)u.Attribute("Department") }
                });
            }
        }

        public VisualObject GetObject(string a_id)
        {
            return Flatten(GetRoots()).FirstOrDefault(o => o.ID == a_id);
        }

        public static IEnumerable<VisualObject> Flatten(IEnumerable<VisualObject> a_objects)
        {
            return a_objects.SelectMany(o => new[] { o }.Concat(Flatten(o.Children)));
        }

        /// <summary>
        /// The container with only the resources that meet the filter, sorted by the named column.
        /// </summary>
        public VisualObject GetResources(string a_id, ATVisualFilter a_filter, string a_sortColumn, bool a_ascending)
        {
            VisualObject container = GetObject(a_id);
            if (container == null)
                return null;
            IEnumerable<VisualObject> children = container.Children.Where(c => a_filter == null || a_filter.Elements.All(f => Matches(Value(c, f.Name), f)));
            if (!string.IsNullOrEmpty(a_sortColumn))
                children = a_ascending ? children.OrderBy(c => Value(c, a_sortColumn), StringComparer.CurrentCultureIgnoreCase) : children.OrderByDescending(c => Value(c, a_sortColumn), StringComparer.CurrentCultureIgnoreCase);
            List<VisualObject> list = children.ToList();
            container.Children.Clear();
            container.Children.AddRange(list);
            return container;
        }

        private static string Value(VisualObject a_object, string a_name)
        {
            object source = a_object.ObjectData != null && a_object.ObjectData.GetType().GetProperty(a_name) != null ? a_object.ObjectData : (object)a_object;
            System.Reflection.PropertyInfo property = source.GetType().GetProperty(a_name);
            return property == null ? null : Convert.ToString(property.GetValue(source, null));
        }

        private static bool Matches(string a_value, IATVisualFilterElement a_element)
        {
            if (a_value == null)
                return false;
            return a_element.CompareOperator == ATVisualFilterService.Operators.Contains
                ? a_value.IndexOf(a_element.FilterValue ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0
                : string.Equals(a_value, a_element.FilterValue, StringComparison.OrdinalIgnoreCase);
        }

        private static readonly Dictionary<string, string> captions = new Dictionary<string, string>
        {
            { "FileName", "License file" },
            { "IsEnabled", "Enabled" },
        };

        /// <summary>
        /// The caption of a field of an action's parameter.
        /// </summary>
        public string GetParamCaption(string a_actionId, string a_paramName)
        {
            string caption;
            return captions.TryGetValue(a_paramName, out caption) ? caption : a_paramName;
        }

        public ServerAction[] GetActions(string a_objectType)
        {
            ServerAction[] list;
            return actions.TryGetValue(a_objectType ?? string.Empty, out list) ? list : new ServerAction[0];
        }

        public object GetActionParameter(string a_module, string a_manager, string a_parentId, string a_id, string a_actionId)
        {
            lock (sync)
            {
                switch (a_actionId)
                {
                    case "Action.License.AddPackage":
                    case "Action.License.RemovePackage":
                        return new CFGLicensePackageParm { HardwareId = (string)data.Attribute("HardwareId") };
                    case "Action.License.Olive":
                        return new CFGLicenseOlive { HardwareId = (string)data.Attribute("HardwareId") };
                    case "Action.License.GetLicensesValidInformation":
                        return GetLicensesValidInformation();
                    case "Action.LicenseContingents.Settings":
                    case "Branch.ActionLicenseContingents":
                        return GetLicenseContingents();
                    case "Stats.License.ActionIdCheck":
                        string file = (string)data.Attribute("StatsLicenseFile");
                        return new ATVisualParamString(file == null || File.Exists(file) ? string.Empty : "The statistics license file '" + file + "' could not be read.");
                }
                throw new ArgumentException("Unknown action " + a_actionId);
            }
        }

        private CFGLicensesValidInformationParam GetLicensesValidInformation()
        {
            int warningDays = (int?)data.Attribute("WarningDays") ?? 30;
            DataTable table = new DataTable("LicensesValidInformation");
            table.Columns.Add("LicenseNumber", typeof(string));
            table.Columns.Add("ProductName", typeof(string));
            table.Columns.Add("Validity", typeof(int));
            foreach (XElement package in Section("Packages"))
                foreach (ATLicenseProduct product in PackageProducts(package))
                    if (product.ValidUntil != null && product.Expiration <= warningDays)
                        table.Rows.Add((string)package.Attribute("Number"), product.ProductName, product.Expiration);
            DataSet set = new DataSet();
            set.Tables.Add(table);

            Up2DateOptions up2Date;
            Enum.TryParse((string)data.Attribute("Up2Date"), out up2Date);
            return new CFGLicensesValidInformationParam
            {
                LicensesValidInformation = set,
                DayFirstLicenseInvalid = table.Rows.Count == 0 ? 0 : table.Rows.Cast<DataRow>().Min(r => (int)r["Validity"]),
                ConfigGroupsWithLicenseErrors = Section("ConfigGroupsWithLicenseErrors").ToDictionary(g => (string)g.Attribute("Id"), g => Section("Branches").Where(b => (string)b.Attribute("Guid") == (string)g.Attribute("Id")).Select(b => (string)b.Attribute("Name")).FirstOrDefault()),
                LicensePackageInfoText = (string)data.Attribute("InfoText"),
                LicensePackageWarningText = (string)data.Attribute("WarningText"),
                Up2DateValidity = up2Date,
                Up2DateValidityDate = DateTime.Today.AddDays((int?)data.Attribute("Up2DateInDays") ?? 0),
                VDirLicenseWarnings = Section("VDirLicenseWarnings").ToDictionary(w => (string)w.Attribute("Name"), w => (string)w.Attribute("Text")),
            };
        }

        /// <summary>
        /// The contingents: a row with each product's valid licence count, a row with the sum over
        /// the branches, then a row per branch; a product's state is NotEnoughLicenses where its
        /// count exceeds the valid count.
        /// </summary>
        private CFGLicenseContingentsParam GetLicenseContingents()
        {
            XElement[] products = Section("Products").ToArray();
            XElement[] branches = Section("Branches").ToArray();
            int[] valid = products.Select(p => Section("Packages").SelectMany(PackageProducts).Where(lp => lp.ProductName == (string)p.Attribute("Name") && (lp.ValidUntil == null || lp.Expiration >= 0)).Sum(lp => lp.TotalCount)).ToArray();
            Func<XElement, int, string, int> count = (b, i, a) => b.Elements("Contingent").Where(c => (string)c.Attribute("Product") == (string)products[i].Attribute("Guid")).Select(c => (int?)c.Attribute(a) ?? 0).FirstOrDefault();

            DataTable table = new DataTable("ContingentConfiguration");
            table.Columns.Add("BranchGuid", typeof(string));
            table.Columns.Add("BranchName", typeof(string));
            table.Columns.Add("BranchProductState", typeof(ATLicenseContingentInfoProductState));
            for (int i = 0; i < products.Length; i++)
            {
                table.Columns.Add("ProductCode_" + i, typeof(int));
                table.Columns.Add("ProductState_" + i, typeof(ATLicenseContingentInfoProductState));
                table.Columns.Add("ConfiguredLicenseCount_" + i, typeof(int));
                table.Columns.Add("UserWaitingForLicenseCount_" + i, typeof(int));
            }
            table.Columns.Add("Sort", typeof(int));
            table.PrimaryKey = new[] { table.Columns["BranchGuid"] };

            Action<string, string, int[], int[], int> addRow = (guid, name, counts, waiting, sort) =>
            {
                DataRow row = table.NewRow();
                row["BranchGuid"] = guid;
                row["BranchName"] = name;
                row["BranchProductState"] = ATLicenseContingentInfoProductState.OK;
                for (int i = 0; i < products.Length; i++)
                {
                    ATLicenseContingentInfoProductState state = guid != ValidCountRowID && counts[i] > valid[i] ? ATLicenseContingentInfoProductState.NotEnoughLicenses : ATLicenseContingentInfoProductState.OK;
                    row["ProductCode_" + i] = (int)products[i].Attribute("Code");
                    row["ProductState_" + i] = state;
                    row["ConfiguredLicenseCount_" + i] = counts[i];
                    row["UserWaitingForLicenseCount_" + i] = waiting[i];
                    if (state != ATLicenseContingentInfoProductState.OK)
                        row["BranchProductState"] = state;
                }
                row["Sort"] = sort;
                table.Rows.Add(row);
            };
            int[] none = new int[products.Length];
            addRow(ValidCountRowID, string.Empty, valid, none, 0);
            addRow(SumRowID, string.Empty, Enumerable.Range(0, products.Length).Select(i => branches.Sum(b => count(b, i, "Count"))).ToArray(), none, 1);
            for (int b = 0; b < branches.Length; b++)
                addRow((string)branches[b].Attribute("Guid"), (string)branches[b].Attribute("Name"), Enumerable.Range(0, products.Length).Select(i => count(branches[b], i, "Count")).ToArray(), Enumerable.Range(0, products.Length).Select(i => count(branches[b], i, "Waiting")).ToArray(), 2 + b);

            DataSet set = new DataSet();
            set.Tables.Add(table);
            return new CFGLicenseContingentsParam
            {
                IsEnabled = (bool?)data.Element("Branches")?.Attribute("ContingentsEnabled") ?? false,
                ContingentConfiguration = set,
                Products = products.ToDictionary(p => (int)p.Attribute("Code"), p => (string)p.Attribute("Name")),
            };
        }

        /// <summary>
        /// Stores the enabled flag and each branch's configured counts.
        /// </summary>
        private void SaveLicenseContingents(CFGLicenseContingentsParam a_param)
        {
            XElement branches = data.Element("Branches");
            if (branches == null)
                data.Add(branches = new XElement("Branches"));
            branches.SetAttributeValue("ContingentsEnabled", a_param.IsEnabled);
            DataTable table = a_param.ContingentConfiguration.Tables[0];
            foreach (XElement branch in branches.Elements("Branch"))
            {
                DataRow row = table.Rows.Find((string)branch.Attribute("Guid"));
                for (int i = 0; row != null && table.Columns.Contains("ProductCode_" + i); i++)
                {
                    string guid = Section("Products").Where(p => (int)p.Attribute("Code") == (int)row["ProductCode_" + i]).Select(p => (string)p.Attribute("Guid")).First();
                    XElement contingent = branch.Elements("Contingent").FirstOrDefault(c => (string)c.Attribute("Product") == guid);
                    if (contingent == null)
                        branch.Add(contingent = new XElement("Contingent", new XAttribute("Product", guid)));
                    contingent.SetAttributeValue("Count", row["ConfiguredLicenseCount_" + i]);
                }
            }
        }

        public IATVisualActionResult ExecuteAction(string a_module, string a_manager, string a_parentId, string a_id, string a_objectType, string a_actionId, object a_param)
        {
            lock (sync)
            {
                switch (a_actionId)
                {
                    case "Action.License.ProductList":
                        // the products of the named container's licences, and the row that stands for all
                        DataTable products = new DataTable("ProductList");
                        products.Columns.Add("Name", typeof(string));
                        products.Columns.Add("Guid", typeof(string));
                        products.Rows.Add("(All products)", ATGuid.EmptyGuid().ToString());
                        string section = ((ATVisualParamString)a_param).Value == "Licenses.Container.LicenseInfoUser" ? "Users" : "Lines";
                        foreach (string guid in Section(section).Select(u => (string)u.Attribute("Product")).Distinct())
                            products.Rows.Add(ProductName(guid), guid);
                        DataSet productList = new DataSet();
                        productList.Tables.Add(products);
                        return new ActionResult(new CFGLicenseProductListParam { ProductList = productList }, null);
                    case "Action.License.AddPackage":
                        // a licence check: the stand-in never accepts a package
                        return new ActionResult(a_param, "The license package was refused: it is not valid for this server.");
                    case "Action.LicenseContingents.Settings":
                    case "Branch.ActionLicenseContingents":
                        SaveLicenseContingents((CFGLicenseContingentsParam)a_param);
                        return new ActionResult(a_param, null);
                    case "Action.License.RemovePackage":
                        XElement package = Section("Packages").FirstOrDefault(p => (string)p.Attribute("Number") == ((CFGLicensePackageParm)a_param).LicenseNumber);
                        if (package == null)
                            return new ActionResult(a_param, "License package #" + ((CFGLicensePackageParm)a_param).LicenseNumber + " does not exist.");
                        package.Remove();
                        return new ActionResult(a_param, null);
                }
                throw new ArgumentException("Unknown action " + a_actionId);
            }
        }
    }

    public class ActionResult : IATVisualActionResult
    {
        public ActionResult(object a_param, string a_errorText)
        {
            Param = a_param;
            ErrorText = a_errorText;
        }

        public object Param { get; private set; }
        public string ErrorText { get; private set; }

        public bool Success
        {
            get { return ErrorText == null; }
        }
    }
}
