/*
 * Models the capture identification value, with field number 26 and mnemonic SCF, as a
 * ValueElement built with a numeric character constraint. Refine wraps each child whose name
 * appears in ValidSubElements as an IdentificationID, and wraps other non-comment children as
 * UndefinedElement. TestValue adds a level-1 check that the value lies within 1 to 255 inclusive.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.ImageCaptureDetail
{
	[XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
	public class Type14_CaptureIdentification : ValueElement
	{
        public Type14_CaptureIdentification()
		{
		}

        /// <summary>
        /// The constraint passed to the base constructor is built from the bounds 1 and 3 and a
        /// Numeric character type. The numeric range itself is checked separately in TestValue.
        /// </summary>
        public Type14_CaptureIdentification(XElement root, UInt32 recType)
            : base(root, recType, new CharacterConstraints((UInt32)1, (UInt32)3, new Numeric()))
        {
            FieldNumber = 26;
            Mnemonic = @"SCF";
            // ValidSubElements is filled before Refine runs, because Refine matches child names
            // against this list.
            ValidSubElements = new List<Xml_Information>
                                   {
                                       IdentificationID.Info
                                   };

            Refine();
        }

		public sealed override void Refine()
		{
			foreach (XElement node in RootNode.Elements())
			{
				// The list is copied again for every child node. Any name match produces an
				// IdentificationID, since that is the only valid entry.
				List<Xml_Information> elements = ValidSubElements.ToList();
				if (elements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
				{
                    Elements.Add(new IdentificationID(node, RecordType));
				}
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		public static readonly Xml_Information Info = new Xml_Information(@"CaptureIdentification", Xml_Namespace.Biom);

		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// The range check works on the string value, and its result is returned to the caller
		/// rather than added to Results here.
		/// </summary>
		public override Result TestValue()
		{
			string testName = TestNameFormat(@"Value");
			string value = GetValueString();
			// The bounds are inclusive, so 1 and 255 pass, while 0 and 256 fail.
			return AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, testName, value, (UInt32)1, 255);
		}
	}
}
