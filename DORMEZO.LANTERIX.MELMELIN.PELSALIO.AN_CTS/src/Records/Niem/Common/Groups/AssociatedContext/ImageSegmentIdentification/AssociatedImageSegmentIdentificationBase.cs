/*
 * Models the image segment identification element inside an associated context, a value element
 * whose text is a small number. The constructor gives the base numeric character constraints. It
 * sets field 995 and mnemonic "ASP", limits the valid sub-elements to IdentificationID, and then
 * calls Refine to wrap the child nodes. TestValue checks the value string against the range 1 to
 * 99. Test adds nothing to the base checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Basic_Structure_Record.BaseClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext.ImageSegmentIdentification
{
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    [System.Xml.Serialization.XmlInclude(typeof(IdentificationID))]
    public class AssociatedImageSegmentIdentificationBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageSegmentIdentification", Xml_Namespace.Biom);

        public AssociatedImageSegmentIdentificationBase()
            : base()
        {
        }

        /// <summary>
        /// The constraints of 1, 2 and Numeric line up with the two-digit upper bound of 99 that
        /// TestValue applies.
        /// </summary>
        public AssociatedImageSegmentIdentificationBase(XmlNode root, UInt32 recType)
            : base(root, recType, new CharacterConstraints(1, 2,
                new Numeric()))
        {
            FieldNumber = 995u;
            Mnemonic = "ASP";

            ValidSubElements = new List<Xml_Information>()
            {
                IdentificationID.Info
            };

            Refine();
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Reads the value through GetValueString(false) and checks it against the bounds 1 and 99
        /// at field level. For example, "7" lies inside the bounds, while "0" and "100" lie
        /// outside.
        /// </summary>
        public override Result TestValue()
        {
            string testName = TestNameFormat("Value", null);
            return AssertTest.InclusiveRange(eLevel.FIELD, testName, GetValueString(false), 1u, 99);
        }

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Any child whose name appears in ValidSubElements is wrapped as an
                // IdentificationID. Adding another entry to that list would therefore also produce
                // IdentificationID objects. Comment nodes are dropped, and everything else is kept
                // as an UndefinedElement.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new IdentificationID(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
