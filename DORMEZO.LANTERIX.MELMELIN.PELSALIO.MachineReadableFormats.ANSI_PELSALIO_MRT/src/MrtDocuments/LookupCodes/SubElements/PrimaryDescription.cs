using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements
{
    /// <summary>
    /// Y when the code's description is the primary one among codes of the same table.
    /// </summary>
    [Serializable]
    public class PrimaryDescription : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "PrimaryDescription"; } }
        public override string ExpectedName { get { return ElementName; } }
        public PrimaryDescription(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }
}
