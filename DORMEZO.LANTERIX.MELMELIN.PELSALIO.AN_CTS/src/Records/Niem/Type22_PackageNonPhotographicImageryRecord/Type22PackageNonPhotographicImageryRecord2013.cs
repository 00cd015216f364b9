/*
 * Models the type-22 package non-photographic imagery record of an XML transaction. Refine walks
 * the record's child nodes and wraps each recognised one in its element class, collecting them in
 * Elements; anything else becomes a user-defined or unsupported element. Test runs the base
 * checks, the mandatory-element and cardinality checks, and three conditional rules that look up
 * elements by name and type, appending every outcome to Results. Of the shown code, only Refine
 * adds to Elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.BodyImageCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.DentalRadiographImageInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.NonPhotographicImageTypeCode_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using Type22_NonPhotographicImageryDetail = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.Type22_NonPhotographicImageryDetail_2013;
using Type22_BiometricCaptureDetail = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.NonPhotographicImageryDetail.BiometricCaptureDetail_2013.Type22_BiometricCaptureDetail_2013;
using Type22_SourceExternalAnalogFileReferenceText = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.Type22_SourceExternalAnalogFileReferenceText_2013;
using Type22_SourceExternalDigitalFileReferenceText = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord.Type22_SourceExternalDigitalFileReferenceText_2013;
using Type22_CaptureDate = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple.CaptureDateBase;
using Type22_ImageCaptureDateEstimateRangeBase = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple.ImageCaptureDateEstimateRangeBase_2013;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type22_PackageNonPhotographicImageryRecord
{
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013))]
    [XmlInclude(typeof(ProcessAnnotationBase_2013))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(Type22_NonPhotographicImageryDetail))]
    [XmlInclude(typeof(Type22_SourceExternalAnalogFileReferenceText))]
    [XmlInclude(typeof(Type22_SourceExternalDigitalFileReferenceText))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type22PackageNonPhotographicImageryRecord2013 : RecordElement
    {
        /// <summary>
        /// Name and namespace that identify this record's XML element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageNonPhotographicImageryRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record type number, passed to the base constructor and copied into RecordType, which
        /// Refine hands to most of the child elements it builds.
        /// </summary>
        public static readonly uint RecType = 22;

        /// <summary>
        /// Builds the record around its XML node, fixes RecordType at 22 and lists three elements
        /// as mandatory: the record category code, the image reference identification and the
        /// non-photographic imagery detail.
        /// </summary>
        public Type22PackageNonPhotographicImageryRecord2013(XmlNode root)
            : base(root, RecType)
        {
            RecordType = RecType;

            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type22_NonPhotographicImageryDetail.Info
            };
        }

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires; it leaves RecordType and
        /// MandatoryElements unset.
        /// </summary>
        public Type22PackageNonPhotographicImageryRecord2013()
        {
        }

        /// <summary>
        /// Runs the base checks first, then the mandatory-element and cardinality checks, then the
        /// three conditional rules; each step adds its outcome to Results in this order.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());

            AddTestConditionalIcdrIcd();
            AddTestConditionalEfr();
            AddTestConditionalEfrData();
        }


        /// <summary>
        /// Rule Conditional-ICDR-ICD: an image capture date estimate range in the imagery detail is
        /// tied by an if-then test to a capture date in that detail's biometric capture detail.
        /// </summary>
        protected void AddTestConditionalIcdrIcd()
        {
            var testName = TestNameFormat("Conditional-ICDR-ICD");

            var node = Type22_ImageCaptureDateEstimateRangeBase.Info;
            var node2 = Type22_CaptureDate.Info;

            var s = Type22_NonPhotographicImageryDetail.Info;
            // Only the first imagery detail is examined, and only the first biometric capture
            // detail inside it.
            var type22_NonPhotographicImageryDetail =
                GetElementsByNameAndType<ContainerElement>(s).FirstOrDefault();
            var node3 = Type22_BiometricCaptureDetail.Info;
            var type22_BiometricCaptureDetail =
                type22_NonPhotographicImageryDetail == null
                    ? null
                    : type22_NonPhotographicImageryDetail.GetElementsByNameAndType<ContainerElement>(node3).
                        FirstOrDefault();
            // When a container is missing, null is passed on as the element list instead of an
            // empty list.
            var allOfICDR = type22_NonPhotographicImageryDetail == null
                                ? null
                                : type22_NonPhotographicImageryDetail.GetElementsByNameAndType<FieldTypeElement>(node, false);
            var allOfICD = type22_BiometricCaptureDetail == null
                               ? null
                               : type22_BiometricCaptureDetail.GetElementsByNameAndType<FieldTypeElement>(node2, false);
            var condWhen = new CondElementPresent(node, allOfICDR);
            var condThen = new CondElementPresent(node2, allOfICD);


            Results.Add(ConditionalTests.TestIfThen(testName, condWhen, condThen));
        }

        /// <summary>
        /// Rule reported under the name Conditional-DRID: the presence of dental radiograph image
        /// information in the imagery detail is tested against the image category code being
        /// INTRAORAL together with the image type code being XRAY.
        /// </summary>
        protected void AddTestConditionalEfr()
        {
            var testName = TestNameFormat("Conditional-DRID");

            var node1 = Type22_DentalRadiographImageInformation_2013.Info;
            var node2 = Type22_ImageCategoryCode_2013.Info;
            var node3 = Type22_NonPhotographicImageTypeCode_2013.Info;
            var s = Type22_NonPhotographicImageryDetail.Info;
            var type22_NonPhotographicImageryDetail =
                GetElementsByNameAndType<ContainerElement>(s).FirstOrDefault();
            var allOfRIIT = type22_NonPhotographicImageryDetail == null
                                ? null
                                : type22_NonPhotographicImageryDetail.GetElementsByNameAndType<FieldTypeElement>(node1);
            // Only the first image category code and the first type code are compared; any further
            // occurrence of either is not looked at here.
            var BIC =
                type22_NonPhotographicImageryDetail == null
                    ? null
                    : type22_NonPhotographicImageryDetail.GetElementsByNameAndType<ValueElement>(node2).FirstOrDefault();
            var NPITC = type22_NonPhotographicImageryDetail == null
                            ? null
                            : type22_NonPhotographicImageryDetail.GetElementsByNameAndType<ValueElement>(node3).
                                  FirstOrDefault();
            var condWhen = new CondElementPresent(node1, allOfRIIT);
            var condBIC = new CondElementValueCompareString(node2, BIC, "INTRAORAL");
            var condNPITC = new CondElementValueCompareString(node3, NPITC, "XRAY");

            // Both string comparisons sit in one group, so the if-and-only-if test weighs them as
            // a single condition against the presence check.
            var condThen = new ConditionGroup(new List<IConditional> {condBIC, condNPITC}, true);

            Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, condWhen, condThen));
        }

        /// <summary>
        /// Rule Conditional-EFR-DATA: looks at the analog file reference, the digital file
        /// reference and the embedded base64 data directly under the record, not inside the imagery
        /// detail.
        /// </summary>
        protected void AddTestConditionalEfrData()
        {
            var testName = TestNameFormat("Conditional-EFR-DATA");

            var node1 = Type22_SourceExternalAnalogFileReferenceText.Info;
            var node2 = Type22_SourceExternalDigitalFileReferenceText.Info;
            var node3 = BinaryBase64ObjectBase.Info;

            var efr1Efr2Exist = GetElementsByNameAndType<FieldTypeElement>(node1);
            var efr2Exist = GetElementsByNameAndType<FieldTypeElement>(node2);
            var emb = GetElementsByNameAndType<FieldTypeElement>(node3);

            var condEfr1 = new CondElementPresent(node1, efr1Efr2Exist);
            var condEfr2 = new CondElementPresent(node2, efr2Exist);

            // The two reference conditions form an inner group, which is then grouped with the
            // embedded-data condition using the flags false and true; the outer group is evaluated
            // as one conditional.
            var efr1Efr2 = new ConditionGroup(new List<IConditional> { condEfr1, condEfr2 });
            var condEmb = new CondElementPresent(node3, emb);
            var result = new ConditionGroup(new List<IConditional> { efr1Efr2, condEmb }, false, true);

            Results.Add(ConditionalTests.TestConditional(testName, result));
        }

        /// <summary>
        /// Turns each child node of RootNode into an element object in document order, matching on
        /// the fully qualified element name; the first matching name decides the element class and
        /// the loop moves to the next node.
        /// </summary>
        public override void Refine()
        {
            var foundRecordCategoryCodeBase = false;
            var foundImageReferenceIdentificationBase = false;
            // Counts nodes that were recognised or skipped as comments; an unrecognised node adds
            // one and then takes it back, so at the check below it equals the number of counted
            // nodes before it.
            ulong elementPosition = 0;

            foreach (XmlNode element in RootNode)
            {
                elementPosition++;

                if (element.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(element, RecordType));
                    foundRecordCategoryCodeBase = true;
                    continue;
                }

                if (element.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(element, RecordType));
                    // Becomes true only if a category code has already been seen, so an image
                    // reference that comes first leaves this false even when a category code
                    // follows.
                    foundImageReferenceIdentificationBase = foundRecordCategoryCodeBase;
                    continue;
                }

                if (element.Name == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type2CrossReferenceIdentificationBase_2013(element, RecordType));
                    continue;
                }

                if (element.Name == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2013(element, RecordType));
                    continue;
                }

                if (element.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(element, RecordType));
                    continue;
                }

                if (element.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(element, RecordType));
                    continue;
                }

                if (element.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(element, RecordType));
                    continue;
                }

                if (element.Name == Type22_NonPhotographicImageryDetail.Info.FullyQualifiedElementName)
                {
                    // The imagery detail and the two file-reference texts are built from the node
                    // alone, without the record type.
                    Elements.Add(new Type22_NonPhotographicImageryDetail(element));
                    continue;
                }

                if (element.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new BinaryBase64ObjectBase(element, RecordType, 999));
                    continue;
                }

                if (element.Name == Type22_SourceExternalAnalogFileReferenceText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_SourceExternalAnalogFileReferenceText(element));
                    continue;
                }

                if (element.Name == Type22_SourceExternalDigitalFileReferenceText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type22_SourceExternalDigitalFileReferenceText(element));
                    continue;
                }

                //This is for the comment that is standard in the XML
                if (element.Name == SharedConstants.CommentId)
                {
                    // Comment nodes are skipped but stay counted in elementPosition, so a leading
                    // comment shifts the position of every node after it.
                    continue;
                }

                // Takes back the increment from the top of the loop, since this node matched no
                // known name.
                elementPosition--;

                // An unknown node becomes user-defined only after a category code followed by an
                // image reference, with exactly two counted nodes before it. For children
                // [category code, image reference, X], X sees 2 and becomes user-defined, as does
                // any unknown node right after X. For [comment, category code, image reference,
                // X], X sees 3; for [image reference, category code, X] the image reference flag
                // is false; both give UnsupportedElement.
                if (foundRecordCategoryCodeBase && foundImageReferenceIdentificationBase && elementPosition == 2)
                {
                    Elements.Add(new UserDefinedElement(element, RecordType));
                    continue;
                }

                // Any other node is kept as an unsupported element rather than dropped, so every
                // child node ends up in Elements.
                Elements.Add(new UnsupportedElement(element, RecordType));
            }
        }
    }
}
