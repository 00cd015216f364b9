/*
 * Parses a type 99 package CBEFF biometric data record node into typed elements. Refine walks the
 * record's child nodes in order and adds a typed entry for each of seven known element names. One
 * of these is the Type99_CBEFFImage container, which parses its own children. Two flags and a
 * running count decide whether an unrecognised child is accepted as a UserDefinedElement. That
 * needs a record category code and, after it, an image reference identification, with the count at
 * exactly 2. Every other unrecognised child that is not a comment becomes an UnsupportedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord.
    CBEFFImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type99_PackageCBEFFBiometricDataRecord
{
    /// <summary>
    /// Provides a set of data types for use in exchanging information about biometric records
    /// and specifies an XML schema representation for those types.
    /// </summary>
    [XmlInclude(typeof (ImageReferenceIdentificationBase))]
    [XmlInclude(typeof (UserDefinedElement))]
    [XmlInclude(typeof (RecordCategoryCodeBase))]
    [XmlInclude(typeof (AssociatedContextBase))]
    [XmlInclude(typeof (ImageHashValueBase))]
    [XmlInclude(typeof (SourceRepresentationBase))]
    [XmlInclude(typeof (Type99_CBEFFImage))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (UnsupportedElement))]
    [XmlInclude(typeof (ProcessAnnotationBase_2011))]
    public class Type99PackageCBEFFBiometricDataRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Passes the fixed record type 99 to the base. Unlike the container elements, this
        /// constructor does not call Refine itself.
        /// </summary>
        public Type99PackageCBEFFBiometricDataRecord(XmlNode root) : base(root, RecType)
        {
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; Elements stays empty.
        /// </summary>
        public Type99PackageCBEFFBiometricDataRecord()
        {
        }

        public override void Refine()
        {
            //the first element should be RecordCategory. If a user defined element is found
            var allowUserDefined = false;
            var imageRefIdentificationFound = false;

            //count the elements
            var elementCount = 0;

            // Enumerating an XmlNode yields its direct child nodes, the same set as ChildNodes.
            foreach (XmlNode subTypeInstance in RootNode)
            {
                // Every child is counted, comments included, and only the unrecognised branch
                // takes its own count back off. Example: a category code, then an image reference
                // identification, then an unknown element give counts 1, 2, then 3 reduced to 2,
                // so the unknown element becomes user defined. A comment anywhere before it raises
                // the count to 3 and makes it unsupported.
                elementCount++;
                if (subTypeInstance.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(subTypeInstance, RecordType));
                    allowUserDefined = true;
                }
                else if (
                    subTypeInstance.Name ==
                    ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(subTypeInstance, RecordType));
                    // Takes the value of allowUserDefined at this point, so it is true only when a
                    // record category code appeared before this element.
                    imageRefIdentificationFound = allowUserDefined;
                }
                else if (
                    subTypeInstance.Name ==
                    ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(subTypeInstance, RecordType));
                }
                else if (
                    subTypeInstance.Name ==
                    Type99_CBEFFImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type99_CBEFFImage(subTypeInstance, RecordType));
                }
                else if (subTypeInstance.Name != SharedConstants.CommentId)
                {
                    elementCount--;
                    // Unrecognised children do not raise the count, so several unknown elements in
                    // a row directly after the first two entries all pass this test. A known
                    // element in between raises the count to 3 and ends that run.
                    if ((allowUserDefined && imageRefIdentificationFound) && elementCount == 2)
                    {
                        Elements.Add(new UserDefinedElement(subTypeInstance, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UnsupportedElement(subTypeInstance, RecordType));
                    }
                }
            }
        }

        public static Xml_Information Info = new Xml_Information(
            "PackageCBEFFBiometricDataRecord", Xml_Namespace.Melmelin);

        public static readonly uint RecType = 99;
    }
}
