using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    /// <summary>
    /// A non-negative whole number, such as a count or a length.
    /// </summary>
    [Serializable]
    public abstract class ValueIsUInt_Abs : MrtElement_Abs
    {
        protected ValueIsUInt_Abs(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public uint Value { get; protected set; }
        public override bool HasValidValue { get { uint v; return GetValidValue(out v); } }
        public override void PreparseData() { uint v; GetValidValue(out v); Value = v; }
        protected virtual bool GetValidValue(out uint val)
        {
            val = 0;
            string raw;
            return GetValueRaw(out raw) && uint.TryParse(raw, out val);
        }
    }

    /// <summary>Least number of occurrences.</summary>
    [Serializable]
    public class MinOccur : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "MinOccur"; } }
        public override string ExpectedName { get { return ElementName; } }
        public MinOccur(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Least length of the value.</summary>
    [Serializable]
    public class MinLength : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "MinLength"; } }
        public override string ExpectedName { get { return ElementName; } }
        public MinLength(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Number of information items in a set.</summary>
    [Serializable]
    public class InfoItemCount : ValueIsUInt_Abs
    {
        public static string ElementName { get { return "InfoItemCount"; } }
        public override string ExpectedName { get { return ElementName; } }
        public InfoItemCount(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Most occurrences: a number, or * for no upper limit.</summary>
    [Serializable]
    public class MaxOccur : ValueIsUInt_Abs
    {
        public enum eMaxOccurType
        {
            Invalid = 0,
            Value = 1,
            Unbound = 2
        }
        public const string UnboundValue = "*";
        public static string ElementName { get { return "MaxOccur"; } }
        public override string ExpectedName { get { return ElementName; } }
        public eMaxOccurType ValueType { get; protected set; }
        public MaxOccur(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { return base.HasValidValue || GetValueRaw(false) == UnboundValue; } }
        public override void PreparseData()
        {
            base.PreparseData();
            ValueType = GetValueRaw(false) == UnboundValue ? eMaxOccurType.Unbound
                : base.HasValidValue ? eMaxOccurType.Value : eMaxOccurType.Invalid;
        }
    }

    /// <summary>Most length: a number of characters or bytes, * for no limit, Variable, or File.</summary>
    [Serializable]
    public class MaxLength : ValueIsUInt_Abs
    {
        public enum eMaxLengthType
        {
            Invalid = 0,
            Size,
            Unlimited,
            Variable,
            File
        }
        public static string ElementName { get { return "MaxLength"; } }
        public override string ExpectedName { get { return ElementName; } }
        public eMaxLengthType ValueType { get; protected set; }
        public MaxLength(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { return GetValueType() != eMaxLengthType.Invalid; } }
        public override void PreparseData()
        {
            base.PreparseData();
            ValueType = GetValueType();
        }
        protected eMaxLengthType GetValueType()
        {
            uint v;
            switch (GetValueRaw(false))
            {
                case "*": return eMaxLengthType.Unlimited;
                case "Variable": return eMaxLengthType.Variable;
                case "File": return eMaxLengthType.File;
                default: return GetValidValue(out v) ? eMaxLengthType.Size : eMaxLengthType.Invalid;
            }
        }
    }

    /// <summary>
    /// How the information items of a set vary: No (in order), Num (entries may repeat), Type (vary
    /// by set), =n (this item is used when the set position matches n) or &gt;n (used after n).
    /// </summary>
    [Serializable]
    public class InfoItemsVary : MrtElement_Abs
    {
        public enum eInfoItemsVaryType
        {
            Invalid = 0,
            No = 1,
            Num = 2,
            IfMatches = 3,
            IfAfter = 4,
            Type = 5
        }
        public static string ElementName { get { return "InfoItemsVary"; } }
        public override string ExpectedName { get { return ElementName; } }
        public uint Value { get; protected set; }
        public eInfoItemsVaryType ValueType { get; protected set; }
        public InfoItemsVary(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { uint v; return GetValueType(out v) != eInfoItemsVaryType.Invalid; } }
        public override void PreparseData()
        {
            uint v;
            ValueType = GetValueType(out v);
            Value = v;
        }
        protected eInfoItemsVaryType GetValueType(out uint val)
        {
            val = 0;
            string raw = GetValueRaw(false) ?? string.Empty;
            switch (raw)
            {
                case "No": return eInfoItemsVaryType.No;
                case "Num": return eInfoItemsVaryType.Num;
                case "Type": return eInfoItemsVaryType.Type;
            }
            if (raw.Length > 1 && uint.TryParse(raw.Substring(1), out val))
            {
                if (raw[0] == '=') return eInfoItemsVaryType.IfMatches;
                if (raw[0] == '>') return eInfoItemsVaryType.IfAfter;
            }
            return eInfoItemsVaryType.Invalid;
        }
    }

    /// <summary>The reference of the field or item this definition describes, such as 2/ABC.</summary>
    [Serializable]
    public class FieldRef : ValueIsFieldRef_Abs
    {
        public static string ElementName { get { return "FieldRef"; } }
        public override string ExpectedName { get { return ElementName; } }
        public FieldRef(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>The XML path of the field.</summary>
    [Serializable]
    public class XMLPath : ValueIsXMLPath_Abs
    {
        public static string ElementName { get { return "XMLPath"; } }
        public override string ExpectedName { get { return ElementName; } }
        public XMLPath(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Special characters allowed: None, PrintableASCII, or the characters themselves.</summary>
    [Serializable]
    public class SpecialChar : MrtElement_Abs
    {
        public enum eSpecialCharType
        {
            None = 0,
            PrintableASCII,
            Listed
        }
        public static string ElementName { get { return "SpecialChar"; } }
        public override string ExpectedName { get { return ElementName; } }
        public string Value { get; protected set; }
        public eSpecialCharType ValueType { get; protected set; }
        public SpecialChar(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { string v; return GetValueRaw(out v); } }
        public override void PreparseData()
        {
            Value = GetValueRaw(true);
            ValueType = string.IsNullOrEmpty(Value) || Value == "None" ? eSpecialCharType.None
                : Value == "PrintableASCII" ? eSpecialCharType.PrintableASCII : eSpecialCharType.Listed;
        }
    }

    /// <summary>Non-printing characters allowed, such as CR, LF, TAB.</summary>
    [Serializable]
    public class NonPrintChar : MrtElement_Abs
    {
        public static string ElementName { get { return "NonPrintChar"; } }
        public override string ExpectedName { get { return ElementName; } }
        public List<string> Value { get; protected set; }
        public NonPrintChar(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { string v; return GetValueRaw(out v); } }
        public override void PreparseData()
        {
            List<string> v;
            new ValueTestInfo().GetRawValueTestsFromCommaSeparatedList(GetValueRaw(true) ?? string.Empty, out v);
            Value = v;
        }
    }

    /// <summary>Y when the field has an exception described in TechNotes.</summary>
    [Serializable]
    public class ExceptionElement : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "Exception"; } }
        public override string ExpectedName { get { return ElementName; } }
        public ExceptionElement(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Names of the lookup code tables that hold the field's allowed values.</summary>
    [Serializable]
    public class CodeTable : MrtElement_Abs
    {
        public static string ElementName { get { return "CodeTable"; } }
        public override string ExpectedName { get { return ElementName; } }
        public List<string> Value { get; protected set; }
        public CodeTable(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { List<string> v; return new ValueTestInfo().GetRawValueTestsFromCommaSeparatedList(GetValueRaw(true) ?? string.Empty, out v); } }
        public override void PreparseData()
        {
            List<string> v;
            new ValueTestInfo().GetRawValueTestsFromCommaSeparatedList(GetValueRaw(true) ?? string.Empty, out v);
            Value = v;
        }
    }
}
