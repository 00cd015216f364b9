/*
 * Models a type 11 record and sorts each XML child into a typed element object. The XML
 * constructor fixes record type 11 and lists the record category code and image reference
 * identification as mandatory. Refine then walks the root's children in document order, wraps each
 * known name in its class and adds it to Elements, while XML comments are skipped. A child with an
 * unknown name becomes a user-defined element only when exactly two recognised children or
 * comments precede it and a category code was followed by an image reference; otherwise it is
 * unsupported. Test adds nothing beyond the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type11
{
    [XmlInclude(typeof(DigitalAudioRecordHashValue.DigitalAudioRecordHashValue))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(SourceRepresentation.SourceRepresentation))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type11PackageVoiceDataRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Public Constructors

        /// <summary>
        /// Name and namespace under which the record's own root element is identified.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageVoiceDataRecord",
            Xml_Namespace.Melmelin);

        public static readonly uint RecType = 11;

        /// <summary>
        /// RecType goes to the base and is assigned to RecordType again; Refine passes that value
        /// to each child it creates.
        /// </summary>
        public Type11PackageVoiceDataRecord(XElement root)
            : base(root, RecType)
        {
            RecordType = RecType;
            // Only names are listed here; Refine does not consult this list, so a record missing
            // either one still refines.
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        public Type11PackageVoiceDataRecord()
        {
        }
        #endregion Public Constructors

        #region Public Methods

        public override void Refine()
        {
            // getImageReference becomes true only when an image reference appears after a record
            // category code; index counts children other than unknown ones, so it tells how many
            // recognised elements or comments came before.
            bool getRecCat = false;
            bool getImageReference = false;
            var index = 0;

            foreach (var item in RootNode.Elements())
            {
                // Every child, comments included, raises index here; only the unknown-name branch
                // takes it back.
                index++;
                //1.16.1
                if (item.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(item, RecordType));
                    getRecCat = true;
                }
                //1.16.2
                else if (item.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(item, RecordType));
                    // Copies getRecCat, so an image reference seen before any category code leaves
                    // the flag false.
                    getImageReference = getRecCat;
                }
                //1.16.4
                else if (item.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(item, RecordType));
                }
                //1.16.9
                else if (item.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(item, RecordType));
                }
                //1.16.14
                else if (item.FullyQualifiedName() == DigitalAudioRecordHashValue.DigitalAudioRecordHashValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new DigitalAudioRecordHashValue.DigitalAudioRecordHashValue(item));
                }
                //1.16.18
                //entire block
                else if (item.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentation.SourceRepresentation(item));
                }
                //anything else
                else if (item.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Undoes this child's own count, so index equals the recognised children and
                    // comments before it. Example: a category code, an image reference, then an
                    // unknown child gives 3, back to 2, and with both flags set it becomes
                    // user-defined. A further unknown child right after also sees 2, but one after
                    // another recognised element sees 3 and is unsupported.
                    index--;
                    if (getRecCat && getImageReference && index == 2)
                        Elements.Add(new UserDefinedElement(item, RecordType));
                    else
                        Elements.Add(new UnsupportedElement(item, RecordType));
                }
            }
        }

        public override void Test()
        {
            base.Test();
        }

        #endregion Public Methods
    }
}
