using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Attributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix.SubElements
{
    /// <summary>
    /// A fix of a field definition: the definition with FieldRef key is taken to be the definition
    /// at ref, with the listed child elements.
    /// </summary>
    [Serializable]
    public class Definition : MrtElement_Abs
    {
        public Definition(XElement definition, bool parseSubElements = true, bool parseAttributes = true, bool logExceptions = false)
            : base(definition, false, parseSubElements, parseAttributes, logExceptions)
        {
        }

        public static string ElementName { get { return "definition"; } }
        public static string ChildElementName { get { return "child"; } }
        public override string ExpectedName { get { return ElementName; } }

        public AttributeKey Att_Key { get; protected set; }
        public AttributeRef Att_Ref { get; protected set; }
        public List<XElement> ChildList { get { return XmlElement.Elements().Where(e => e.LocalNameEquals(ChildElementName)).ToList(); } }

        /// <summary>Compares the key, and the ref when includeRef is set.</summary>
        public bool EqualTo(Definition compareTo, bool includeRef, bool includeKey)
        {
            return compareTo != null &&
                   (!includeKey || Att_Key != null && compareTo.Att_Key != null && Att_Key.Values.Value == compareTo.Att_Key.Values.Value) &&
                   (!includeRef || Att_Ref != null && compareTo.Att_Ref != null && Att_Ref.Values.Value == compareTo.Att_Ref.Values.Value);
        }

        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null) { return false; }
            if (att.LocalNameEquals(AttributeKey.AttributeName)) { refinedAtt = Att_Key = new AttributeKey(att); }
            else if (att.LocalNameEquals(AttributeRef.AttributeName)) { refinedAtt = Att_Ref = new AttributeRef(att); }
            else
            {
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
                return false;
            }
            return true;
        }

        protected override void SetMandatoryAttributeNames()
        {
            MandatoryAttributeNames = new List<string> { AttributeKey.AttributeName, AttributeRef.AttributeName };
        }
    }

    /// <summary>
    /// A definition that the tables lack: the definition with FieldRef key is created as a copy of
    /// the definition at createFromRef, with the listed child elements.
    /// </summary>
    [Serializable]
    public class VirtualDefinition : MrtElement_Abs
    {
        public VirtualDefinition(XElement definition, bool parseSubElements = true, bool parseAttributes = true, bool logExceptions = false)
            : base(definition, false, parseSubElements, parseAttributes, logExceptions)
        {
        }

        public static string ElementName { get { return "virtualDefinition"; } }
        public override string ExpectedName { get { return ElementName; } }

        public AttributeKey Att_Key { get; protected set; }
        public AttributeCreateFromRef Att_CreateFromRef { get; protected set; }
        public List<XElement> ChildList { get { return XmlElement.Elements().Where(e => e.LocalNameEquals(Definition.ChildElementName)).ToList(); } }

        /// <summary>Compares the key, and the createFromRef when includeRef is set.</summary>
        public bool EqualTo(VirtualDefinition compareTo, bool includeRef, bool includeKey)
        {
            return compareTo != null &&
                   (!includeKey || Att_Key != null && compareTo.Att_Key != null && Att_Key.Values.Value == compareTo.Att_Key.Values.Value) &&
                   (!includeRef || Att_CreateFromRef != null && compareTo.Att_CreateFromRef != null &&
                    Att_CreateFromRef.Values.Value == compareTo.Att_CreateFromRef.Values.Value);
        }

        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null) { return false; }
            if (att.LocalNameEquals(AttributeKey.AttributeName)) { refinedAtt = Att_Key = new AttributeKey(att); }
            else if (att.LocalNameEquals(AttributeCreateFromRef.AttributeName)) { refinedAtt = Att_CreateFromRef = new AttributeCreateFromRef(att); }
            else
            {
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
                return false;
            }
            return true;
        }

        protected override void SetMandatoryAttributeNames()
        {
            MandatoryAttributeNames = new List<string> { AttributeKey.AttributeName, AttributeCreateFromRef.AttributeName };
        }
    }
}
