/*
 * Parses and checks the face image attribute field, field number 22 under mnemonic PXS. The
 * constructor sets the field's limits, then Refine turns each child XML element into a code, a
 * text or an UndefinedElement, and skips comments. Test on the field and Test on each value child
 * both add the result of FieldTypeElementTests.TestLegacyElement. Only the field also runs
 * base.Test.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAttribute
{
	[XmlInclude(typeof(Type10_FaceImageAttributeCode))]
	[XmlInclude(typeof(Type10_FaceImageAttributeText))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type10_FaceImageAttribute : FieldTypeElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageAttribute", Xml_Namespace.Biom);

		public Type10_FaceImageAttribute()
		{
		}
		/// <summary>
		/// FieldNumber, Mnemonic and the limits are set before Refine runs, so they are in place
		/// when the children are built. Up to 9 occurrences of the field are allowed, and only the
		/// code child is listed as mandatory.
		/// </summary>
		public Type10_FaceImageAttribute(XElement root, UInt32 recType)
			: base(root, recType)
		{
			FieldNumber = 22;
			Mnemonic = "PXS";
			CardinalityMin = 0;
			CardinalityMax = 9;
			MandatoryElements = new List<Xml_Information>() { Type10_FaceImageAttributeCode.Info };
			Refine();
		}
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                string fqn = XNode_Ext.FullyQualifiedName(node);
                if (fqn == Type10_FaceImageAttributeCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageAttributeCode(node, RecordType));
                }
                else if (fqn == Type10_FaceImageAttributeText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageAttributeText(node, RecordType));
                }
                else if (fqn != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public override void Test()
		{
			base.Test();
			Results.Add(FieldTypeElementTests.TestLegacyElement(this));
		}
	}

	public class Type10_FaceImageAttributeCode : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageAttributeCode", Xml_Namespace.Biom);

		public Type10_FaceImageAttributeCode()
		{
		}
        /// <summary>
        /// No cardinality is set here, unlike the text element, so whatever the base class sets
        /// applies. The Unicode constraint is built with the same arguments the text element uses.
        /// </summary>
        public Type10_FaceImageAttributeCode(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(0, null, new Unicode()))
        {
            FieldNumber = 22;
            Mnemonic = "PXS";
        }

        /// <summary>
        /// Only the TestValue result is recorded. base.Test is not called, so the value is judged
        /// solely by the legacy-element test.
        /// </summary>
        public override void Test()
		{
			Results.Add(TestValue());
		}
		public override Result TestValue()
		{
			return FieldTypeElementTests.TestLegacyElement(this);
		}
	}
	public class Type10_FaceImageAttributeText : ValueElement
	{
		public new static readonly Xml_Information Info = new Xml_Information("FaceImageAttributeText", Xml_Namespace.Biom);

		public Type10_FaceImageAttributeText()
		{
		}
        public Type10_FaceImageAttributeText(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(0, null, new Unicode()))
        {
            FieldNumber = 22;
            Mnemonic = "PXS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
		{
			Results.Add(TestValue());
		}
		public override Result TestValue()
		{
			return FieldTypeElementTests.TestLegacyElement(this);
		}
	}
}
