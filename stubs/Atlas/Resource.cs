// Stand-in for the core library's resource services (CALBEREL.Atlas.Resource): only what the module calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

namespace CALBEREL.Atlas.Resource
{
    /// <summary>
    /// Looks texts up in the ResourceManager that the host registered for a section, and formats them.
    /// </summary>
    public static class ATResourceServices
    {
        private static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();
        private static ATProductInfo productInfo = new ATProductInfo(ATProductCALBEREL.Unknown);

        // {n}, {n,VERB,singular|plural} and {n,PLURAL,=1# singular | # plural}
        private static readonly Regex placeholder = new Regex(@"\{(\d+)(?:,(VERB|PLURAL),([^{}]*))?\}");

        public static void RegisterResourceManager(string a_section, ResourceManager a_manager)
        {
            lock (managers)
                managers[a_section] = a_manager;
        }

        public static void RegisterProductInfo(ATProductInfo a_productInfo)
        {
            productInfo = a_productInfo;
        }

        public static ATProductInfo GetProductInfo()
        {
            return productInfo;
        }

        public static string GetString(string a_section, string a_id)
        {
            ResourceManager manager;
            lock (managers)
                managers.TryGetValue(a_section, out manager);
            return (manager == null ? null : manager.GetString(a_id, CultureInfo.CurrentUICulture)) ?? a_id;
        }

        /// <summary>
        /// Fills the placeholders of the text; a placeholder whose argument is not given stays as it is.
        /// </summary>
        public static string Format(string a_section, string a_id, object[] a_args)
        {
            return placeholder.Replace(GetString(a_section, a_id), m =>
            {
                int index = int.Parse(m.Groups[1].Value);
                if (a_args == null || index >= a_args.Length)
                    return m.Value;
                object arg = a_args[index];
                if (!m.Groups[2].Success)
                    return Convert.ToString(arg, CultureInfo.CurrentCulture);
                int count;
                bool one = int.TryParse(Convert.ToString(arg, CultureInfo.InvariantCulture), out count) && count == 1;
                if (m.Groups[2].Value == "VERB")
                {
                    string[] forms = m.Groups[3].Value.Split('|');
                    return one || forms.Length < 2 ? forms[0] : forms[1];
                }
                // PLURAL: choices "=1# text | # text | text"; a choice without a selector is for any other number
                foreach (string choice in m.Groups[3].Value.Split('|'))
                {
                    int mark = choice.IndexOf('#');
                    string selector = mark < 0 ? string.Empty : choice.Substring(0, mark).Trim();
                    if (selector == "=1" ? one : selector.Length == 0 && !one)
                        return choice.Substring(mark + 1).Trim();
                }
                return string.Empty;
            });
        }
    }

    /// <summary>
    /// A text named by section and id, looked up when it is shown.
    /// </summary>
    public class ATResourceString
    {
        public ATResourceString(string a_section, string a_id) : this(a_section, a_id, null)
        {
        }

        public ATResourceString(string a_section, string a_id, object[] a_args)
        {
            Section = a_section;
            ID = a_id;
            Args = a_args;
        }

        public string Section { get; private set; }
        public string ID { get; private set; }
        public object[] Args { get; private set; }
    }

    /// <summary>
    /// What is installed, as the configuration server reports it.
    /// </summary>
    public class ATProductInfo
    {
        private readonly ATProductCALBEREL installedProduct;

        public ATProductInfo(ATProductCALBEREL a_installedProduct)
        {
            installedProduct = a_installedProduct;
        }

        public ATProductCALBEREL GetInstalledProduct()
        {
            return installedProduct;
        }
    }
}
