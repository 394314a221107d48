// Stand-in for the core library's licence types (CALBEREL.Atlas.License,
// CALBEREL.Atlas.Visualization.Config.License, CALBEREL.Atlas.Connection and
// CALBEREL.Atlas.ExtensionMethods.String): only what the module and the other stand-ins call.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CALBEREL.Atlas.Visualization;

namespace CALBEREL.Atlas.License
{
    /// <summary>
    /// One product of a licence package.
    /// </summary>
    public class ATLicenseProduct
    {
        public string ProductName { get; set; }
        public bool LicenseForUsers { get; set; }
        public DateTime? ValidUntil { get; set; }
        public bool IsDemo { get; set; }
        public int TotalCount { get; set; }
        public int LeasedLicenseCount { get; set; }

        /// <summary>
        /// Whole days from today to ValidUntil: 0 today, negative when past.
        /// </summary>
        public int Expiration
        {
            get { return ValidUntil == null ? int.MaxValue : (ValidUntil.Value.Date - DateTime.Today).Days; }
        }
    }

    /// <summary>
    /// The products of a licence package, as the configuration server sends them in XML.
    /// </summary>
    public class ATLicenseProductList : List<ATLicenseProduct>
    {
        public static ATLicenseProductList FromXml(string a_xml)
        {
            ATLicenseProductList list = new ATLicenseProductList();
            foreach (XElement e in XElement.Parse(a_xml).Elements("Product"))
            {
                list.Add(new ATLicenseProduct
                {
                    ProductName = (string)e.Attribute("Name"),
                    LicenseForUsers = (bool?)e.Attribute("LicenseForUsers") ?? false,
                    ValidUntil = (DateTime?)e.Attribute("ValidUntil"),
                    IsDemo = (bool?)e.Attribute("IsDemo") ?? false,
                    TotalCount = (int?)e.Attribute("TotalCount") ?? 0,
                    LeasedLicenseCount = (int?)e.Attribute("LeasedLicenseCount") ?? 0,
                });
            }
            return list;
        }

        public string ToXml()
        {
            return new XElement("Products", this.Select(p => new XElement("Product",
                new XAttribute("Name", p.ProductName),
                new XAttribute("LicenseForUsers", p.LicenseForUsers),
                p.ValidUntil == null ? null : new XAttribute("ValidUntil", p.ValidUntil.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XAttribute("IsDemo", p.IsDemo),
                new XAttribute("TotalCount", p.TotalCount),
                new XAttribute("LeasedLicenseCount", p.LeasedLicenseCount)))).ToString();
        }
    }

    public enum ATLicenseContingentInfoProductState
    {
        OK,
        NotEnoughLicenses,
    }
}

namespace CALBEREL.Atlas.Visualization.Config.License
{
    /// <summary>
    /// A licensed user or licence line: the object data of a Licenses.SingleLicense.
    /// </summary>
    public class CFGLicenseUserInfo
    {
        public string ProductName { get; set; }
        public string ProductGuid { get; set; }
        public string LicenseOwner { get; set; }
        public string LicenseOwnerDepartment { get; set; }
    }

    public class CFGLicensePackageParm
    {
        public string HardwareId { get; set; }
        public string LicenseNumber { get; set; }
        public string LicenseFileName { get; set; }
        public string LicenseXml { get; set; }
    }

    public class CFGLicenseOlive
    {
        public string HardwareId { get; set; }
    }

    public class CFGLicenseProductListParam
    {
        /// <summary>
        /// One table with the columns Name and Guid.
        /// </summary>
        public DataSet ProductList { get; set; }
    }

    public enum Up2DateOptions
    {
        None,
        Available,
        Expired,
        NotAvailable,
    }

    public class CFGLicensesValidInformationParam
    {
        /// <summary>
        /// One table with a Validity column: a row per product that has expired or expires soon.
        /// </summary>
        public DataSet LicensesValidInformation { get; set; }
        public int DayFirstLicenseInvalid { get; set; }
        /// <summary>
        /// Id and name of each group with licence errors.
        /// </summary>
        public Dictionary<string, string> ConfigGroupsWithLicenseErrors { get; set; }
        public string LicensePackageInfoText { get; set; }
        public string LicensePackageWarningText { get; set; }
        public Up2DateOptions Up2DateValidity { get; set; }
        public DateTime Up2DateValidityDate { get; set; }
        public Dictionary<string, string> VDirLicenseWarnings { get; set; }
    }

    public class CFGLicenseContingentsParam
    {
        public bool IsEnabled { get; set; }
        public DataSet ContingentConfiguration { get; set; }
        /// <summary>
        /// Product name by product code.
        /// </summary>
        public Dictionary<int, string> Products { get; set; }
    }
}

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The configuration server's action manager: parameters of actions, and their execution.
    /// </summary>
    public interface IATActionManager
    {
        object GetActionParameter(string a_module, string a_manager, string a_parentId, string a_id, string a_actionId);
        IATVisualActionResult ExecuteAction(string a_module, string a_manager, string a_parentId, string a_id, string a_objectType, string a_actionId, object a_param);
    }
}

namespace CALBEREL.Atlas.ExtensionMethods.String
{
    public static class StringExtensions
    {
        /// <summary>
        /// Joins the strings with ", ", each between prefix and suffix.
        /// </summary>
        public static string Concat(this IEnumerable<string> a_values, string a_prefix, string a_suffix)
        {
            return string.Join(", ", a_values.Select(v => a_prefix + v + a_suffix));
        }
    }
}
