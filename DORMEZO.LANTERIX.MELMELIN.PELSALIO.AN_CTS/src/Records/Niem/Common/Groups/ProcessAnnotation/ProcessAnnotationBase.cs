/*
 * Turns one XML annotation-group node into typed child elements and declares which four children
 * it expects. The constructor sets the field number, mnemonic and cardinality bounds. It then
 * lists the Info descriptors of the date, name, owner and description children as
 * MandatoryElements. Last, it calls Refine. Refine walks the child nodes of RootNode and wraps
 * each one in the class whose fully qualified element name equals the node's name. Any other node
 * that is not a comment becomes an UndefinedElement, so every non-comment child ends up in
 * Elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessOwnerText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer handle the concrete child types that Refine may place
    /// in Elements.
    /// </summary>
    [XmlInclude(typeof(ProcessUTCDateBase)),
    XmlInclude(typeof(ProcessNameBase)),
    XmlInclude(typeof(ProcessOwnerTextBase)),
    XmlInclude(typeof(ProcessDescriptionTextBase)),
    XmlInclude(typeof(UndefinedElement))
    ]
    public class ProcessAnnotationBase : FieldTypeElement
    {
        /// <summary>
        /// Static descriptor that parent elements compare against a node's qualified name to decide
        /// to build this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ProcessAnnotation", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it skips all parsing and
        /// setup.
        /// </summary>
        public ProcessAnnotationBase() : base() { }

        public ProcessAnnotationBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            this.FieldNumber = 902;
            this.Mnemonic = "ANN";
            this.CardinalityMin = 0;
            // The maximum is left null, unlike the minimum of zero.
            this.CardinalityMax = null;

            // MandatoryElements holds descriptors, not parsed elements, so it is filled before
            // Refine runs and does not depend on what the XML holds.
            List<Xml_Information> tmp = new List<Xml_Information>();
            tmp.Add(ProcessUTCDateBase.Info);
            tmp.Add(ProcessNameBase.Info);
            tmp.Add(ProcessOwnerTextBase.Info);
            tmp.Add(ProcessDescriptionTextBase.Info);
            this.MandatoryElements = tmp;
            // Refine reads RootNode and RecordType, which the base constructor has already set by
            // this point.
            this.Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it. A subclass override would otherwise run before
        /// the subclass's own constructor body.
        /// </summary>
        public sealed override void Refine()
        {
            //Check children nodes
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // XmlNode.Name is the prefixed name. A child with the right local name but another
                // prefix matches no branch and lands in UndefinedElement.
                if (node.Name == ProcessUTCDateBase.Info.FullyQualifiedElementName) { Elements.Add(new ProcessUTCDateBase(node, RecordType)); }
                else if (node.Name == ProcessNameBase.Info.FullyQualifiedElementName) { Elements.Add(new ProcessNameBase(node, RecordType)); }
                else if (node.Name == ProcessOwnerTextBase.Info.FullyQualifiedElementName) { Elements.Add(new ProcessOwnerTextBase(node, RecordType)); }
                else if (node.Name == ProcessDescriptionTextBase.Info.FullyQualifiedElementName) { Elements.Add(new ProcessDescriptionTextBase(node, RecordType)); }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // The undefined child records this group's Info, which names the group it sat
                    // under.
                    Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }
    }
}
