using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements
{
    /// <summary>Y when the field is required in records of the transaction type.</summary>
    [Serializable]
    public class Req : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "Req"; } }
        public static string IsRequiredValues { get { return string.Join(", ", XDoc_Util.BooleanValuesTrue); } }
        public override string ExpectedName { get { return ElementName; } }
        public bool IsRequired { get { return Value != null && XDoc_Util.BooleanValuesTrue.Contains(Value); } }
        public Req(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Most occurrences of the field in records of the transaction type.</summary>
    [Serializable]
    public class Max : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "Max"; } }
        public override string ExpectedName { get { return ElementName; } }
        public Max(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Y when the field is excluded from records of the transaction type.</summary>
    [Serializable]
    public class Exc : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "Exc"; } }
        public override string ExpectedName { get { return ElementName; } }
        public Exc(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }
}
