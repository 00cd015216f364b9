using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common
{
    /// <summary>Fields that must be absent when this field is present.</summary>
    [Serializable]
    public class DependAbsence : ValueIsFieldRefList_Abs
    {
        public static string ElementName { get { return "DependAbsence"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependAbsence(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Fields whose presence allows this field.</summary>
    [Serializable]
    public class DependPresenceOpt : ValueIsFieldRefList_Abs
    {
        public static string ElementName { get { return "DependPresenceOpt"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependPresenceOpt(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Fields whose presence requires this field.</summary>
    [Serializable]
    public class DependPresenceReq : ValueIsFieldRefList_Abs
    {
        public static string ElementName { get { return "DependPresenceReq"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependPresenceReq(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Values of other fields on which this field depends.</summary>
    [Serializable]
    public class DependValue : ValueIsFieldRefValueTests_Abs
    {
        public static string ElementName { get { return "DependValue"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependValue(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Values of other fields that require this field.</summary>
    [Serializable]
    public class DependValueReq : ValueIsFieldRefValueTests_Abs
    {
        public static string ElementName { get { return "DependValueReq"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependValueReq(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Values of other fields that allow this field.</summary>
    [Serializable]
    public class DependValueOpt : ValueIsFieldRefValueTests_Abs
    {
        public static string ElementName { get { return "DependValueOpt"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependValueOpt(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Y when a dependency is described only in TechNotes.</summary>
    [Serializable]
    public class DependOther : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "DependOther"; } }
        public override string ExpectedName { get { return ElementName; } }
        public DependOther(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>The field whose value counts the occurrences of this field.</summary>
    [Serializable]
    public class InterFieldCount : ValueIsFieldRef_Abs
    {
        public static string ElementName { get { return "InterFieldCount"; } }
        public override string ExpectedName { get { return ElementName; } }
        public InterFieldCount(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Fields that must occur as often as this field.</summary>
    [Serializable]
    public class InterFieldOccur : ValueIsFieldRefList_Abs
    {
        public static string ElementName { get { return "InterFieldOccur"; } }
        public override string ExpectedName { get { return ElementName; } }
        public InterFieldOccur(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>Y when a relation to other fields is described only in TechNotes.</summary>
    [Serializable]
    public class InterFieldOther : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "InterFieldOther"; } }
        public override string ExpectedName { get { return ElementName; } }
        public InterFieldOther(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }

    /// <summary>A field number, 1 or more.</summary>
    [Serializable]
    public class FieldNum : MrtElement_Abs
    {
        public static string ElementName { get { return "FieldNum"; } }
        public override string ExpectedName { get { return ElementName; } }
        public uint Value { get; protected set; }
        public FieldNum(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
        public override bool HasValidValue { get { uint v; return GetValidValue(out v); } }
        public override void PreparseData() { uint v; GetValidValue(out v); Value = v; }
        protected bool GetValidValue(out uint val)
        {
            val = 0;
            string raw;
            return GetValueRaw(out raw) && uint.TryParse(raw, out val) && val >= 1;
        }
    }

    /// <summary>Y when the field is required in the transaction.</summary>
    [Serializable]
    public class FieldReq : ValueIsBoolean_Abs
    {
        public static string ElementName { get { return "FieldReq"; } }
        public override string ExpectedName { get { return ElementName; } }
        public FieldReq(XElement ele, bool parseValues = true) : base(ele, parseValues) { }
    }
}
