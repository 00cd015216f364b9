using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Attributes
{
    /// <summary>
    /// An attribute whose value is a field reference, such as key="2/ABC".
    /// </summary>
    [Serializable]
    public abstract class AttributeFieldRef_Abs : MrtAttribute_Abs
    {
        protected AttributeFieldRef_Abs(XAttribute xAtt, bool parseValue = true, bool logExceptions = false)
            : base(xAtt, parseValue, logExceptions)
        {
        }

        public FieldRefDataHandler Values { get; protected set; }

        protected override bool HasValidValue
        {
            get
            {
                string value;
                return GetValueRaw(out value, false) && value.IsExactMatch(FieldRefDataHandler.RegexValidFieldRef);
            }
        }

        public override void PreparseData()
        {
            string value;
            GetValueRaw(out value, false);
            Values = new FieldRefDataHandler(value);
            Values.PreparseData();
        }
    }

    /// <summary>The key attribute: the field reference a row applies to.</summary>
    [Serializable]
    public class AttributeKey : AttributeFieldRef_Abs
    {
        public AttributeKey(XAttribute xAtt, bool parseValue = true, bool logExceptions = false) : base(xAtt, parseValue, logExceptions) { }
        public static string AttributeName { get { return "key"; } }
        public override string ExpectedName { get { return AttributeName; } }
    }

    /// <summary>The ref attribute: the field reference a definition points to.</summary>
    [Serializable]
    public class AttributeRef : AttributeFieldRef_Abs
    {
        public AttributeRef(XAttribute xAtt, bool parseValue = true, bool logExceptions = false) : base(xAtt, parseValue, logExceptions) { }
        public static string AttributeName { get { return "ref"; } }
        public override string ExpectedName { get { return AttributeName; } }
    }

    /// <summary>The createFromRef attribute: the field reference a virtual definition is copied from.</summary>
    [Serializable]
    public class AttributeCreateFromRef : AttributeFieldRef_Abs
    {
        public AttributeCreateFromRef(XAttribute xAtt, bool parseValue = true, bool logExceptions = false) : base(xAtt, parseValue, logExceptions) { }
        public static string AttributeName { get { return "createFromRef"; } }
        public override string ExpectedName { get { return AttributeName; } }
    }

    /// <summary>The errorCode attribute of a known error.</summary>
    [Serializable]
    public class AttributeErrorCode : MrtAttribute_Abs
    {
        public AttributeErrorCode(XAttribute xAtt, bool parseValue = true, bool logExceptions = false) : base(xAtt, parseValue, logExceptions) { }
        public static string AttributeName { get { return "errorCode"; } }
        public override string ExpectedName { get { return AttributeName; } }
        public string Value { get; protected set; }
        protected override bool HasValidValue { get { string value; return GetValueRaw(out value, false); } }
        public override void PreparseData()
        {
            string value;
            GetValueRaw(out value, false);
            Value = value;
        }
    }
}
