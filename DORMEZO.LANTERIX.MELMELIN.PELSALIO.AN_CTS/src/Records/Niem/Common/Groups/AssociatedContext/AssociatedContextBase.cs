/*
 * Reads one associated-context field out of an XML node and splits its children into typed
 * elements. The constructor first sets the field's metadata: number 995, mnemonic "ASC", 0 to 255
 * occurrences, and a context identification child as mandatory. It then calls Refine, which walks
 * the node's direct children. Each child is matched by its qualified name and wrapped as a context
 * identification, an image segment identification, or an UndefinedElement. Comment nodes are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Basic_Structure_Record.BaseClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext.ImageSegmentIdentification;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognize these concrete types when the element list holds
    /// them under a base type.
    /// </summary>
    [XmlInclude(typeof(ContextIdentificationBase))]
    [XmlInclude(typeof(AssociatedImageSegmentIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class AssociatedContextBase : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("AssociatedContext", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one assigns none of the
        /// field metadata and never calls Refine, so Elements stays unpopulated.
        /// </summary>
        public AssociatedContextBase()
            : base()
        {
        }

        public AssociatedContextBase(XmlNode root, UInt32 recType)
            : base(root, recType)
        {
            FieldNumber = 995u;
            Mnemonic = "ASC";
            CardinalityMin = 0;
            CardinalityMax = 255;

            // Only the context identification is listed as mandatory, so an image segment
            // identification child is optional.
            MandatoryElements = new List<Xml_Information>()
            {
                ContextIdentificationBase.Info
            };

            // Refine runs last, after FieldNumber, the cardinality and MandatoryElements are
            // assigned.
            Refine();
        }

        /// <summary>
        /// The override is sealed, so subclasses cannot replace the parsing that the constructor
        /// invokes. Refine appends to Elements without clearing it first, so calling it a second
        /// time would add every child again.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Children are compared by exact fully qualified name, so a child carrying a
                // different prefix falls through to UndefinedElement. Field number 995 is passed
                // explicitly to the context identification child.
                if (node.Name == ContextIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ContextIdentificationBase(node, RecordType, 995u));
                else if (node.Name == AssociatedImageSegmentIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new AssociatedImageSegmentIdentificationBase(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
