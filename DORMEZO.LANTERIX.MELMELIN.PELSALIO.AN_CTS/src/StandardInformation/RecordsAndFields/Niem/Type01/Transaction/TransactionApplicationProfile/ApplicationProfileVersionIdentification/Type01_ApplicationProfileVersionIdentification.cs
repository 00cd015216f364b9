/*
 * Represents the Biom ApplicationProfileVersionIdentification element of the Type-1 application
 * profile. The constructor sets IdentificationID as the expected child and runs Refine, which
 * sorts each child node into IdentificationID or UndefinedElement and skips comments. TestValue
 * hands value checking to ValueElementTests.TestOpaqueValue instead of a range or character rule.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification
{
    /// <summary>
    /// The two XmlInclude entries match the two element types Refine can place in Elements, so
    /// XmlSerializer can write that list.
    /// </summary>
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_ApplicationProfileVersionIdentification : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("ApplicationProfileVersionIdentification", Xml_Namespace.Biom);

        #region Constructors

        public Type01_ApplicationProfileVersionIdentification()
        {
        }

        public Type01_ApplicationProfileVersionIdentification(XElement root, uint recType) : base(root, recType)
        {
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };
            // Runs last, once ValidSubElements exists, since Refine reads it.
            Refine();
        }

        #endregion

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // Unlike the common Base classes, this description takes no record type, so it does
            // not vary with RecordType.
            get { return new Info_01_016_APV_2011(); }
        }

        #endregion

        #region Methods

        #region Refine

        public sealed override void Refine()
        {
            // Only direct children are examined, in document order, and each child that is not a
            // comment yields exactly one entry in Elements.
            foreach (XElement node in RootNode.Elements())
            {
                if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                {
                    Elements.Add(new IdentificationID(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion

        public override Result TestValue()
        {
            // The result comes entirely from ValueElementTests.TestOpaqueValue applied to this
            // element.
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        #endregion
    }
}
