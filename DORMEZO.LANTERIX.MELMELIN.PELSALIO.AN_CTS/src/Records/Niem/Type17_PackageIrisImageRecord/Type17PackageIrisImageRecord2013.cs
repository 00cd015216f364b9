/*
 * Reads a type 17 iris image record. Refine walks the record's child nodes and wraps each as a
 * typed element, sorting unknown nodes into user-defined or unsupported by their position. The
 * constructor passes record type 17 to the base and lists the category code, image reference
 * identification and iris image as mandatory elements. GetIdcCompElement reaches into the first
 * iris image, and the private conditional tests pair the presence or values of nested elements
 * found with GetElementsByNameAndType.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using IConditional = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces.IConditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type17_PackageIrisImageRecord
{
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(Type17_IrisImage))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    public class Type17PackageIrisImageRecord2013
        : UnsupportedRecord.UnsupportedRecord
    {
        public static
            Xml_Information
            Info = new Xml_Information("PackageIrisImageRecord", Xml_Namespace.Melmelin);

        public static readonly uint RecType = 17;

        public Type17PackageIrisImageRecord2013(XmlNode root) : base(root, RecType)
        {
            RecordType = RecordType;
            // These three Info entries are the record's mandatory elements; the other elements
            // handled in Refine do not appear in this list.
            MandatoryElements = new List<Xml_Information>
                     {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info,
                Type17_IrisImage.Info
            }
                     ;
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets no mandatory list.
        /// </summary>
        public Type17PackageIrisImageRecord2013()
        {
        }

        public override void Test()
        {
            base.Test();
        }

        public override void Refine()
        {
            // startimage turns true once a record category code has been seen, and
            // foundIdentificationImageReference copies it when the image reference arrives, so the
            // second flag is true only if the category code came first.
            bool
                startimage = false,
                foundIdentificationImageReference = false;

            // nodeCount counts each child, comments included, but the unknown-node branch takes
            // its own increment back. At an unknown node it therefore equals the number of
            // recognised and comment nodes seen before it.
            int nodeCount = 0;
            // Enumerating RootNode itself yields its child nodes, as ChildNodes does in the
            // container.
            foreach (XmlNode node in RootNode)
            {
                nodeCount++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new RecordCategoryCodeBase(node, RecordType)
                        );
                    startimage = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new ImageReferenceIdentificationBase(node, RecordType)
                        );
                    foundIdentificationImageReference = startimage;
                }
                else if (node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new ProcessAnnotationBase_2011(node, RecordType)
                        );
                }
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new AssociatedContextBase(node, RecordType)
                        );
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new ImageHashValueBase(node, RecordType)
                        );
                }
                else if (node.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new SourceRepresentationBase(node, RecordType)
                        );
                }
                else if (node.Name == Type17_IrisImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(
                        new Type17_IrisImage(node, RecordType)
                        );
                }
                else
                {
                    if (node.Name != SharedConstants.CommentId)
                    {
                        nodeCount--;
                        // An unknown node becomes user-defined only when the category code and
                        // then the image reference came first and exactly two non-unknown nodes
                        // precede it. For category code, image reference, X, Y, both X and Y count
                        // as 2 and are user-defined. With a hash value before X, X counts 3 and is
                        // unsupported, and a leading comment likewise pushes the count to 3.
                        if (startimage && foundIdentificationImageReference && nodeCount==2)
                        {
                            Elements.Add(
                                new UserDefinedElement(node, RecordType)
                                );
                        }
                        else
                        {
                            Elements.Add(
                                new UnsupportedElement(node, RecordType)
                                );
                        }
                    }
                }
            }
        }

        public ValueElement GetIdcCompElement()
        {
            // Only the first iris image found is asked; a record without one returns null.
            var idcImage = GetElementsByNameAndType<Type17_IrisImage>(
                Type17_IrisImage.Info, false).FirstOrDefault();
            return idcImage != null ? idcImage.GetIdcCompElement() : null;
        }

        protected void AddHpoVpoConstrainedValues()
        {
            RecordTests.AddValuesHpoVpo(this, 0);
        }

        #region Test 17.015
        private Result Test_17_015_Dependent()
        {
            string name = TestNameFormat("17.015-CondCode Dependent");
            Xml_Information eye = Type17_IrisEyeRotationAngleText.Info;
            Xml_Information uncertainty = Type17_IrisEyeRotationUncertaintyValueText.Info;

            var aValues = GetElementsByNameAndType<ValueElement>(eye, true);
            var bValues = GetElementsByNameAndType<ValueElement>(uncertainty, true);

            // The angle's presence is the first condition and the uncertainty's presence the
            // second passed to TestIfThen.
            var a = new CondElementPresent(eye, aValues);
            var b = new CondElementPresent(uncertainty, bValues);
            return ConditionalTests.TestIfThen(name, a, b);
        }

        #endregion Test 17.015

        #region Test 17.027
        private Result Test_17_027_Dependent()
        {
            string name = TestNameFormat("17.027-CondCode Dependent");
            Xml_Information optimal = Type17_AcquisitionLightingSpectrumCode.Info;
            Xml_Information normalLowerMeasure = Type17_AcquisitionLightingSpectrumLowerMeasure.Info;
            Xml_Information normalUpperMeasure = Type17_AcquisitionLightingSpectrumUpperMeasure.Info;

            var oValues = GetElementsByNameAndType<ValueElement>(optimal, true);
            var aValues = GetElementsByNameAndType<ValueElement>(normalLowerMeasure, true);
            var bValues = GetElementsByNameAndType<ValueElement>(normalUpperMeasure, true);

            // Lower and upper measure presence are grouped so they act as one first condition; the
            // code element's presence and its value "DEFINED" form the next two.
            var a = new CondElementPresent(normalLowerMeasure, aValues);
            var b = new CondElementPresent(normalUpperMeasure, bValues);

            var bothAandB = new ConditionGroup(new List<IConditional> { a, b });
            var c = new CondElementPresent(optimal, oValues);
            // FirstOrDefault gives null when no code element exists; otherwise only the first
            // code's value is compared and any later repeats are ignored.
            var d = new CondElementValueStringEquals(optimal, oValues.FirstOrDefault(), "DEFINED");
            return ConditionalTests.TestIfAThenIfBThenC(name, bothAandB, c, d);
        }
        #endregion Test 17.027

        #region Test 17.999

        private Result Test_17_999_Dependent()
        {
            string name = TestNameFormat("17.999-CondCode Dependent");
            Xml_Information missingData = BinaryBase64ObjectBase.Info;
            Xml_Information missingDataReasonCode = Type17_IrisImageMissingReasonCode.Info;

            var aValues = GetElementsByNameAndType<ValueElement>(missingData, true);
            var bValues = GetElementsByNameAndType<ValueElement>(missingDataReasonCode, true);

            // The element lists cross over here: bValues, the reason codes, back condition a, and
            // aValues, the binary objects, back condition b. The reason code is therefore the
            // first condition, and the extra true is passed only to this presence check.
            var a = new CondElementPresent(missingDataReasonCode, bValues, true);
            var b = new CondElementPresent(missingData, aValues);
            return ConditionalTests.TestIfThen(name, a, b);
        }

        #endregion Test 17.999
    }
}
