/*
 * Models the NonPhotographicImageryDetail container of a record. The XElement constructor fixes
 * the record type at 22, sets cardinality to exactly one, names four mandatory children and then
 * calls Refine. Refine makes a single pass over the direct children. It turns each child whose
 * fully qualified name matches a known child type's Info into that typed wrapper and appends it to
 * Elements. Any other child becomes an UndefinedElement, except one named
 * SharedConstants.CommentId, which is dropped. The XmlInclude attributes let XmlSerializer
 * recognise these derived types when they are stored as base-typed elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SubjectExistentialDetails_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.NonPhotographicImageFormatCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.NonPhotographicImageryCommentText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.NonPhotographicImageTypeCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BiometricCaptureDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BodyImageCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceAgency_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.DentalRadiographImageInformation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail
{
    /// <summary>
    /// Information is included here that might not technically be part of the original NonPhotographicImageDataPacket, but is included due to the hierarchial
    /// nature of the ANSI/PELSALIO-MELMELIN Naming Convention.
    /// </summary>
    [XmlInclude(typeof(SubjectExistentialDetailsBase_2013))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(NonPhotographicImageryCommentText_2013.Type22_NonPhotographicImageryCommentText_2013))]
    [XmlInclude(typeof(Type22_NonPhotographicImageTypeCode_2013))]
    [XmlInclude(typeof(Type22_NonPhotographicImageFormatCode_2013))]
    [XmlInclude(typeof(SourceAgencyBase_2013))]
    [XmlInclude(typeof(Type22_BiometricCaptureDetail_2013))]
    [XmlInclude(typeof(Type22_ImageCategoryCode_2013))]
    [XmlInclude(typeof(Type22_DentalRadiographImageInformation_2013))]
    public class Type22_NonPhotographicImageryDetail_2013 : ContainerElement
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves cardinality,
        /// MandatoryElements and the child list as the base sets them, and it does not call Refine.
        /// </summary>
        public Type22_NonPhotographicImageryDetail_2013()
            : base()
        { }

        public Type22_NonPhotographicImageryDetail_2013(XElement root)
            : base(root, 22)
        {
            // With both bounds at 1, the container is described as occurring exactly once.
            CardinalityMin = 1;
            CardinalityMax = 1;

            // Only names are recorded here, and this class does not check them. Refine recognises
            // seven child types, but comment text, SubjectExistentialDetails and dental radiograph
            // information are left out of this list, so they are optional.
            MandatoryElements = new List<Xml_Information>
            {
                Type22_BiometricCaptureDetail_2013.Info
                ,Type22_ImageCategoryCode_2013.Info
                ,Type22_NonPhotographicImageTypeCode_2013.Info
                ,Type22_NonPhotographicImageFormatCode_2013.Info
            };
            
            // Refine must run after base(root, 22), because it reads RootNode and RecordType.
            // Refine is sealed, so this call cannot reach an override in a further subclass that
            // has not finished constructing.
            Refine();
        }

        public sealed override void Refine()
        {
            // Elements() yields only direct children, in document order. The first matching branch
            // wins, and a repeated child name produces one entry per occurrence rather than
            // replacing the earlier one.
            foreach (var child in RootNode.Elements())
            {
                // Each recognised child is built with this container's RecordType, which is 22
                // when the XElement constructor was used.
                if (child.FullyQualifiedName() == Type22_BiometricCaptureDetail_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_BiometricCaptureDetail_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == Type22_ImageCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_ImageCategoryCode_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == NonPhotographicImageryCommentText_2013.Type22_NonPhotographicImageryCommentText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new NonPhotographicImageryCommentText_2013.Type22_NonPhotographicImageryCommentText_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == SubjectExistentialDetailsBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SubjectExistentialDetailsBase_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == Type22_NonPhotographicImageTypeCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_NonPhotographicImageTypeCode_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == Type22_NonPhotographicImageFormatCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_NonPhotographicImageFormatCode_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() == Type22_DentalRadiographImageInformation_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_DentalRadiographImageInformation_2013(child, RecordType));
                }
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// This is the container's own name and namespace. It uses the same Biom namespace as the
        /// child type code.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(@"NonPhotographicImageryDetail", Xml_Namespace.Biom);
    }
}
