// Stand-in for the core library (CALBEREL.Atlas), which is not to be had: only what the module calls.
using System;

namespace CALBEREL.Atlas
{
    /// <summary>
    /// The core library's GUID type; the module only asks for the empty one as a string.
    /// </summary>
    public struct ATGuid
    {
        private Guid value;

        public static ATGuid EmptyGuid()
        {
            return new ATGuid { value = Guid.Empty };
        }

        public override string ToString()
        {
            return value.ToString("D");
        }
    }

    /// <summary>
    /// The products that can be installed; the configuration server names the installed one.
    /// </summary>
    public enum ATProductCALBEREL
    {
        Unknown,
        SAF_WFServer,
    }
}
