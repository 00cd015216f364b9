/*
 * Models the application profile version identifier as a value element that parses its own
 * children, unlike its sibling leaves. The XML constructor names IdentificationID as the only
 * valid child and then calls Refine. Refine turns each matching child node into an
 * IdentificationID, skips comment nodes and wraps anything else as an UndefinedElement tagged with
 * this element's Info. TestValue checks the value as opaque through ValueElementTests.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    public class Type01_ApplicationProfileVersionIdentification : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ApplicationProfileVersionIdentification", Xml_Namespace.Biom);

        public Type01_ApplicationProfileVersionIdentification()
        {
        }

        public Type01_ApplicationProfileVersionIdentification(XmlNode root, uint recType) : base(root, recType)
        {
            // This must be set before Refine, which reads it. The parameterless constructor
            // neither sets it nor calls Refine, so Elements is not filled from XML on that path.
            this.ValidSubElements = new List<Xml_Information> { IdentificationID.Info };
            this.Refine();
        }

        public override ValueDescriptions ValueDescriptions => new Info_01_016_APV_2011();

        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, string.Empty);
        }

        /// <summary>
        /// Sealed so that no subclass can replace the method the constructor calls.
        /// </summary>
        public override sealed void Refine()
        {
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                // Any name match yields an IdentificationID because it is the only entry. Adding
                // another valid child also needs its own branch here.
                if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                {
                    this.Elements.Add(new IdentificationID(node, this.RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }
    }
}
