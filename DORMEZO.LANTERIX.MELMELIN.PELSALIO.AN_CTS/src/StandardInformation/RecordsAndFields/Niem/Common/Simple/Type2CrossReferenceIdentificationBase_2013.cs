/*
 * Parses the Biom Type2CrossReferenceIdentification element, whose value rules come from an
 * Info_XX_992_T2C_2013 description keyed by record type. The constructor names IdentificationID as
 * the only expected child and then runs Refine. Refine turns each child node into an
 * IdentificationID or an UndefinedElement, or into nothing for comments.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type2CrossReferenceIdentificationBase_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("Type2CrossReferenceIdentification", Xml_Namespace.Biom);

        #region Constructors

        public Type2CrossReferenceIdentificationBase_2013()
        {
        }

        /// <summary>
        /// Only the node and record type reach the base. ValidSubElements must be in place before
        /// Refine runs, because the filter in Refine reads it.
        /// </summary>
        public Type2CrossReferenceIdentificationBase_2013(XElement root, uint recType) : base(root, recType)
        {
            ValidSubElements = new List<Xml_Information>
            {
                IdentificationID.Info
            };
            Refine();
        }

        #endregion

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_XX_992_T2C_2013(RecordType); }
        }

        #endregion

        #region Methods

        #region Refine

        /// <summary>
        /// Sealed, so the call from the constructor always runs this version and no subclass
        /// override can execute before a subclass constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // The list is copied with ToList for each child before Any compares fully
                // qualified names. A child whose name matches no entry and is not a comment ends
                // up as an UndefinedElement.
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

        #endregion
    }
}
