using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements
{
    /// <summary>Least number of records of the type in the transaction.</summary>
    [Serializable]
    public class Record_Min : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "Record_Min"; } }
        public override string ExpectedName { get { return ElementName; } }
        public Record_Min(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Most records of the type in the transaction.</summary>
    [Serializable]
    public class Record_Max : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "Record_Max"; } }
        public override string ExpectedName { get { return ElementName; } }
        public Record_Max(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }
}
