using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerImpressionImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FrictionRidgeImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PlantarImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord
{
    /// <summary>
    /// Latent image record: one finger, palm, plantar or friction ridge image.
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase))]
    [XmlInclude(typeof(Type13_PalmprintImage))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type13_FingerImpressionImage))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type13_PlantarImage))]
    [XmlInclude(typeof(Type13_FrictionRidgeImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type13PackageLatentImageRecord : Record
    {
        public static Xml_Information Info = new Xml_Information("PackageLatentImageRecord", Xml_Namespace.Melmelin);

        public static readonly uint RecType = 13;

        public Type13PackageLatentImageRecord(XmlNode root)
            : base(root, RecType)
        {
            RecordType = RecType;
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        public Type13PackageLatentImageRecord() { }

        public override void Test()
        {
            base.Test();
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            Results.AddRange(RecordTests.TestElementsConditionalRecs13And14(this));
            Results.AddRange(RecordTests.TestHllVllDependentValuesRecs13And14(this));
            AddConditional_13_008(CaptureHorizontalPixelDensityValueBase.Info, "13.008-Conditional-SHPS");
            AddConditional_13_008(CaptureVerticalPixelDensityValueBase.Info, "13.008-Conditional-SVPS");
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
            AddTestImageContainerDependent();
            ImageFeatureTests.TestImageDataUncompressedLength(this, false);
            ImageFeatureTests.TestImageFormatValid(this);
            ImageFeatureTests.TestMatchesImageMetadataHll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataVll(this, false);
            ImageFeatureTests.TestMatchesImageMetadataSlc(this, false);
            ImageFeatureTests.TestMatchesImageMetadataThps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataTvps(this, false);
            ImageFeatureTests.TestMatchesImageMetadataCga(this, false);
            ImageFeatureTests.TestMatchesImageMetadataBpx(this, false);
        }

        /// <summary>
        /// An unknown node directly after the category code and the image reference is user
        /// defined; anywhere else it is undefined.
        /// </summary>
        public override void Parse()
        {
            bool hasRecordCategoryCode = false;
            bool hasImageReferenceIdentification = false;
            int position = 0;
            foreach (XmlNode xmlNode in RootNode)
            {
                position++;
                if (xmlNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(xmlNode, RecordType));
                    hasRecordCategoryCode = true;
                }
                else if (xmlNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(xmlNode, RecordType));
                    hasImageReferenceIdentification = hasRecordCategoryCode;
                }
                else if (xmlNode.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ProcessAnnotationBase(xmlNode, RecordType));
                else if (xmlNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new AssociatedContextBase(xmlNode, RecordType));
                else if (xmlNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHashValueBase(xmlNode, RecordType));
                else if (xmlNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceRepresentationBase(xmlNode, RecordType));
                else if (xmlNode.Name == Type13_FingerImpressionImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerImpressionImage(xmlNode, RecordType));
                else if (xmlNode.Name == Type13_PalmprintImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PalmprintImage(xmlNode, RecordType));
                else if (xmlNode.Name == Type13_PlantarImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_PlantarImage(xmlNode, RecordType));
                else if (xmlNode.Name == Type13_FrictionRidgeImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FrictionRidgeImage(xmlNode, RecordType));
                else if (xmlNode.Name != An2K11_Xml.CommentId)
                {
                    position--;
                    if (hasRecordCategoryCode && hasImageReferenceIdentification && position == 2)
                        Elements.Add(new UserDefinedElement(xmlNode, RecordType));
                    else
                        Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Scale units 1 (inch): a present pixel density shall not exceed 990; scale units 2 (cm):
        /// not exceed 390.
        /// </summary>
        private void AddConditional_13_008(Xml_Information densityInfo, string testName)
        {
            string name = TestNameFormat(testName);
            Xml_Information imageScaleUnitsID = ImageScaleUnitsCodeBase.Info;
            var fImageScaleUnits = GetElementsByNameAndType<ValueElement>(imageScaleUnitsID, true).FirstOrDefault();
            var density = GetElementsByNameAndType<ValueElement>(densityInfo, true);
            var fDensity = density.FirstOrDefault();

            var ifScaleUnits1 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 1u);
            var ifDensityExists = new CondElementPresent(densityInfo, density);
            var thenDensity990 = new CondElementValueCompare(densityInfo, fDensity, 1, 990u);
            var elseIfScaleUnits2 = new CondElementValueCompare(imageScaleUnitsID, fImageScaleUnits, 0, 2u);
            var elseThenDensity390 = new CondElementValueCompare(densityInfo, fDensity, 1, 390u);

            Results.Add(ConditionalTests.TestIfA1ThenIfB1ThenC1ElseIfA2ThenIfB2ThenC2(name,
                ifScaleUnits1, ifDensityExists, thenDensity990, elseIfScaleUnits2, ifDensityExists, elseThenDensity390));
        }

        /// <summary>
        /// Each image container needs an impression type of its kind, and only one kind of image
        /// may be present.
        /// </summary>
        private void AddTestImageContainerDependent()
        {
            Xml_Information fingerImpressionImageID = Type13_FingerImpressionImage.Info;
            Xml_Information palmImageID = Type13_PalmprintImage.Info;
            Xml_Information plantarImageID = Type13_PlantarImage.Info;
            Xml_Information frictionRidgeImageID = Type13_FrictionRidgeImage.Info;
            Xml_Information impressionCodeID = FingerprintImageImpressionCaptureCategoryCodeBase.Info;

            ValueElement impressionCode = GetElementsByNameAndType<ValueElement>(impressionCodeID, true).FirstOrDefault();

            var fingerPresent = new CondElementPresent(fingerImpressionImageID, GetElementsByName(fingerImpressionImageID));
            var palmPresent = new CondElementPresent(palmImageID, GetElementsByName(palmImageID));
            var plantarPresent = new CondElementPresent(plantarImageID, GetElementsByName(plantarImageID));
            var frictionRidgePresent = new CondElementPresent(frictionRidgeImageID, GetElementsByName(frictionRidgeImageID));

            var fingerSet = new CondElementValueMemberOf(impressionCodeID, impressionCode, new List<ValueType> { 4, 5, 6, 7, 28, 29 });
            var palmSet = new CondElementValueMemberOf(impressionCodeID, impressionCode, new List<ValueType> { 12, 13, 14, 15, 28, 29 });
            var plantarSet = new CondElementValueMemberOf(impressionCodeID, impressionCode, new List<ValueType> { 32, 33, 34, 35, 28, 29 });
            var frictionRidgeSet = new CondElementValueMemberOf(impressionCodeID, impressionCode,
                new List<ValueType> { 4, 5, 6, 7, 12, 13, 14, 15, 28, 29, 32, 33, 34, 35, 36, 37, 38, 39 });

            var onlyOne = new ConditionGroup(new List<IConditional> { fingerPresent, palmPresent, plantarPresent, frictionRidgePresent }, false, true, false);

            Results.Add(ConditionalTests.TestIfThen(TestNameFormat("FingerImpressionImageDependent", An2K11_Xml.Niem), fingerPresent, fingerSet));
            Results.Add(ConditionalTests.TestIfThen(TestNameFormat("PalmprintImageDependent", An2K11_Xml.Niem), palmPresent, palmSet));
            Results.Add(ConditionalTests.TestIfThen(TestNameFormat("PlantarImageDependent", An2K11_Xml.Niem), plantarPresent, plantarSet));
            Results.Add(ConditionalTests.TestIfThen(TestNameFormat("FrictionRidgeImageDependent", An2K11_Xml.Niem), frictionRidgePresent, frictionRidgeSet));
            Results.Add(ConditionalTests.TestConditional(TestNameFormat("OnlyOneLatentImageType", An2K11_Xml.Niem), onlyOne));
        }

        public ValueElement GetIdcCompElement()
        {
            var fingerImpressionImage = GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault();
            if (fingerImpressionImage != null) return fingerImpressionImage.GetIdcCompElement();
            var palmImage = GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault();
            if (palmImage != null) return palmImage.GetIdcCompElement();
            var plantarImage = GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault();
            if (plantarImage != null) return plantarImage.GetIdcCompElement();
            var frictionRidgeImage = GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
            return frictionRidgeImage != null ? frictionRidgeImage.GetIdcCompElement() : null;
        }

        /// <summary>
        /// The first image container present, checked in the order finger, palm, plantar,
        /// friction ridge; null when there is none.
        /// </summary>
        public ContainerElement GetImageContainer()
        {
            return (ContainerElement)GetElementsByNameAndType<Type13_FingerImpressionImage>(Type13_FingerImpressionImage.Info).FirstOrDefault()
                   ?? (ContainerElement)GetElementsByNameAndType<Type13_PalmprintImage>(Type13_PalmprintImage.Info).FirstOrDefault()
                   ?? (ContainerElement)GetElementsByNameAndType<Type13_PlantarImage>(Type13_PlantarImage.Info).FirstOrDefault()
                   ?? GetElementsByNameAndType<Type13_FrictionRidgeImage>(Type13_FrictionRidgeImage.Info).FirstOrDefault();
        }

        /// <summary>
        /// The position code element name that belongs to the image container present.
        /// </summary>
        public Xml_Information GetFgpInfo()
        {
            ContainerElement imageContainer = GetImageContainer();
            if (imageContainer is Type13_FingerImpressionImage) return FingerPositionCodeBase.Info;
            if (imageContainer is Type13_PalmprintImage) return PalmPositionCodeBase.Info;
            return imageContainer is Type13_PlantarImage ? PlantarPositionCodeBase.Info : Type13_FrictionRidgePositionCode.Info;
        }
    }
}
