using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
#region created

// 2016/02/09 10:34

#endregion

using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18.DNASample;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using UnsupportedElement = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UnsupportedElement;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18
{
    /// <summary>
    /// Package DNA Record
    /// </summary>
    [XmlInclude(typeof(Type18_DNASample))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type18PackageDNARecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// In the unusual event that the XML comes from the PELSALIO Packer no xmlns namespace will be specified and there
        /// will be no way to distinguish between 2011 and 2009 or 2005 XML since some senders encode them all the same way.
        /// The 2005 Named Root element is labeled DNARecord so this class can not assume these nodes indicate version.
        /// </summary>
        /// <param name="root"></param>
        public Type18PackageDNARecord(XElement root) : base(root, RecType)
        {
        }

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public Type18PackageDNARecord()
        {
        }

        /// <summary>
        /// Identifies this record by the element name PackageDNARecord in the Melmelin namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageDNARecord", Xml_Namespace.Melmelin);

        /// <summary>
        /// Passed to the base constructor so every field built during Refine is tagged as belonging
        /// to record type 18.
        /// </summary>
        public static readonly UInt32 RecType = 18;

        /// <summary>
        /// Refine converts each Xml Element included by this class from XElement to Element, actually they are being
        /// set to more Type specific derivations of the Element class (eg Tag_type_1) Unrecognized Fields/XElement
        /// sought will be left alone and will generate warnings.
        /// </summary>
        public override void Refine()
        {
            // Set once a RecordCategoryCode has been seen; it stays true for the rest of the loop.
            Boolean firstIndexObject = false;
            // Only true when an ImageReferenceIdentification follows a RecordCategoryCode; one
            // that comes first leaves it false. Neither flag is read after the loop.
            Boolean imageReferenceEncountered = false;
            // Counts every child element, comments included, starting at 1 for the first; the
            // count is not used after the loop.
            Int32 xElementIndex = 0;

            foreach (XElement xElement in RootNode.Elements())
            {
                // Incremented before any name test, so it tracks position in the XML rather than
                // in Elements.
                xElementIndex++;
                // Matching uses the fully qualified name, so an element with the right local name
                // in another namespace falls through to UnsupportedElement.
                if (xElement.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(xElement, RecordType));
                    firstIndexObject = true;
                }
                else if (xElement.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xElement, RecordType));
                    // Copies the category flag at this point, so the result depends on the order
                    // of the two elements in the source.
                    imageReferenceEncountered = firstIndexObject;
                }
                else if (xElement.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(xElement, RecordType));
                }
                else if (xElement.FullyQualifiedName() == Type18_DNASample.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type18_DNASample(xElement, RecordType));
                }

                else if (xElement.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new Library_AN.XElements.UnsupportedElement(xElement, RecordType));
                }
            }
        }
    }
}
