/*
 * Models record type 22, the package non-photographic imagery record, as a tree of typed element
 * objects. The XElement constructor fixes the record type and the three required children. Refine
 * walks the XML children of RootNode once, in document order, and turns each into the element
 * class its fully qualified name matches. Test appends the base results, the mandatory-element and
 * cardinality results, and then three record-specific conditional checks. Two of those checks look
 * inside the NonPhotographicImageryDetail container, and one looks at the record's own external
 * file reference and binary data elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml.Linq;
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BiometricCaptureDetail_2013;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.BodyImageCode_2013;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.DentalRadiographImageInformation;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.NonPhotographicImageTypeCode_2013;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

  // http://www.fbi.dormezo/about-us/cjis/fingerprints_biometrics/ngi/native-cjis-iafis-ebts-v9-1-2014-04-01/view
  [XmlInclude(typeof(Type22_SourceExternalAnalogFileReferenceText_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(RecordCategoryCodeBase))]
  [XmlInclude(typeof(ImageReferenceIdentificationBase))]
  [XmlInclude(typeof(Type2CrossReferenceIdentificationBase_2013))]
  [XmlInclude(typeof(ProcessAnnotationBase_2013))]
  [XmlInclude(typeof(AssociatedContextBase))]
  [XmlInclude(typeof(SourceRepresentationBase))]
  [XmlInclude(typeof(ImageHashValueBase))]
  [XmlInclude(typeof(BinaryBase64ObjectBase))]
  [XmlInclude(typeof(Type22_NonPhotographicImageryDetail_2013))]
  [XmlInclude(typeof(Type22_SourceExternalDigitalFileReferenceText_2013))]
  [XmlInclude(typeof(UserDefinedElement))]
  public class Type22PackageNonPhotographicImageryRecord2013 : RecordElement
  {

    /// <summary>
    /// Name and namespace that identify this record's XML element.
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
            "PackageNonPhotographicImageryRecord",
            Xml_Namespace.Melmelin);

    /// <summary>
    /// Record type handed to the base and to most children built in Refine; the detail and
    /// file-reference elements take no record type argument, and the file-reference ones fix 22 in
    /// their own constructor.
    /// </summary>
    public static readonly uint RecType = 22;

    public Type22PackageNonPhotographicImageryRecord2013(XElement root)
      : base(root, RecType)
    {
      RecordType = RecType;

      // The three children this record requires; every other element recognised in Refine is
      // outside this list.
      MandatoryElements = new List<Xml_Information>
        {
          RecordCategoryCodeBase.Info,
          ImageReferenceIdentificationBase.Info,
          Type22_NonPhotographicImageryDetail_2013.Info,
        };
    }

    /// <summary>
    /// Sets neither RecordType nor MandatoryElements; only the XElement constructor fills them.
    /// </summary>
    public Type22PackageNonPhotographicImageryRecord2013()
    {
    }

    #region Refine
    /// <summary>
    /// Each child becomes one object appended to Elements in document order. Comment nodes add
    /// nothing, and any other unrecognised node becomes a UserDefinedElement or an
    /// UnsupportedElement depending on where it sits.
    /// </summary>
    public override void Refine()
    {
      // Both flags must be true before an unrecognised node may count as user-defined.
      bool recordCategoryCodeBase = false;
      bool imageReferenceIdentificationBase = false;

      // Counts recognised nodes and comment nodes seen so far; an unrecognised node adds one and
      // then takes it back, so unknown nodes never raise it.
      int compareCount = 0;

      foreach (var node in RootNode.Elements())
      {
        compareCount++;

        if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new RecordCategoryCodeBase(node, RecordType));
          recordCategoryCodeBase = true;
        }
        else if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new ImageReferenceIdentificationBase(node, RecordType));
          // Copies the category flag instead of setting true, so an image reference only counts
          // when a category code came before it; with the image reference first, this stays false.
          imageReferenceIdentificationBase = recordCategoryCodeBase;
        }
        else if (node.FullyQualifiedName() == Type2CrossReferenceIdentificationBase_2013.Info.FullyQualifiedElementName  )
        {
          Elements.Add(item: new Type2CrossReferenceIdentificationBase_2013(node, RecordType));
        }
        else if (node.FullyQualifiedName() == ProcessAnnotationBase_2013.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new ProcessAnnotationBase_2013(node, RecordType));
        }
        else if (node.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new AssociatedContextBase(node, RecordType));
        }
        else if (node.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new ImageHashValueBase(node, RecordType));
        }
        else if (node.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new SourceRepresentationBase(node, RecordType));
        }
        else if (node.FullyQualifiedName() == Type22_NonPhotographicImageryDetail_2013.Info.FullyQualifiedElementName)
        {
          // Built without a record type, unlike the neighbouring branches.
          Elements.Add(item: new Type22_NonPhotographicImageryDetail_2013(node));
        }
        else if (node.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new BinaryBase64ObjectBase(node, RecordType, 999));
        }
        else if (node.FullyQualifiedName() == Type22_SourceExternalAnalogFileReferenceText_2013.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new Type22_SourceExternalAnalogFileReferenceText_2013(node));
        }
        else if (node.FullyQualifiedName() == Type22_SourceExternalDigitalFileReferenceText_2013.Info.FullyQualifiedElementName)
        {
          Elements.Add(item: new Type22_SourceExternalDigitalFileReferenceText_2013(node));
        }        
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
        {
          // Takes back this node's increment, so the count reflects only recognised and comment
          // nodes.
          compareCount--;
          // With children RecordCategoryCode, ImageReferenceIdentification, X, the count is 3 at X
          // and 2 after the decrement, so X is user-defined. A further unknown Y right after X
          // also sees 2, but a comment or a recognised element before X raises the count to 3 and
          // X becomes unsupported.
          if ((recordCategoryCodeBase && (imageReferenceIdentificationBase != false)) && (compareCount == 2))
          {
            Elements.Add(item: new UserDefinedElement(node, RecordType));
          }
          else
          {
            // Don't want this undefined caught with a Test() on the container.
            Elements.Add(item: new UnsupportedElement(node, RecordType));
          }
        }
      }
    }
    #endregion Refine

    #region Test
    /// <summary>
    /// Test Type22PackageNonPhotographicImageryRecord2013.
    /// </summary>
    public override void Test()
    {
      // Results are appended in this order: base, mandatory elements, cardinality, then the three
      // conditionals below.
      base.Test();
      Results.Add(TestMandatoryElementsPresent());
      Results.Add(TestCardinality());

      AddTestConditionalIcdrIcd();
      AddTestConditionalEfr();
      AddTestConditionalEfrData();
    }
    #endregion Test

    /// <summary>
    /// Adds the Conditional-DRID check: dental radiograph image information in the detail container
    /// must be present exactly when the grouped condition holds, that is, image category code
    /// compared with INTRAORAL and image type code compared with XRAY.
    /// </summary>
    protected void AddTestConditionalEfr()
    {
      string testName = TestNameFormat("Conditional-DRID", null);

      Xml_Information checkElementInfo = Type22_DentalRadiographImageInformation_2013.Info;
      Xml_Information valueElementInfo = Type22_ImageCategoryCode_2013.Info;  // biom:DentalRadiographImageIntraoralCode
      Xml_Information valueElementInfo2 = Type22_NonPhotographicImageTypeCode_2013.Info;   // nc:NonPhotographicImageTypeCode

      Xml_Information rootElementInfo = Type22_NonPhotographicImageryDetail_2013.Info;
      // Only the first detail container is examined; without one, the ?. chains leave every lookup
      // null, and the conditions are built from those nulls.
      ContainerElement rootElem = GetElementsByNameAndType<ContainerElement>(rootElementInfo).FirstOrDefault();
      List<FieldTypeElement> firstCheckElem = rootElem?.GetElementsByNameAndType<FieldTypeElement>(checkElementInfo);
      ValueElement firstValueElem = rootElem?.GetElementsByNameAndType<ValueElement>(valueElementInfo).FirstOrDefault();
      ValueElement secondValueElem = rootElem?.GetElementsByNameAndType<ValueElement>(valueElementInfo2).FirstOrDefault();

      CondElementPresent firstCondition = new CondElementPresent(checkElementInfo, firstCheckElem);
      CondElementValueCompareString secondCondition = new CondElementValueCompareString(valueElementInfo, firstValueElem, "INTRAORAL");
      CondElementValueCompareString thirdCondition = new CondElementValueCompareString(valueElementInfo2, secondValueElem, "XRAY");

      // The two comparisons form one group, built with the flag true, which serves as the
      // right-hand side of the if-and-only-if test.
      ConditionGroup secondThirdCondition = new ConditionGroup(
          conditions: new List<IConditional> { secondCondition, thirdCondition },
          true);

      Results.Add(ConditionalTests.TestIfAndOnlyIf(testName, firstCondition, secondThirdCondition));
    }

    /// <summary>
    /// The analog and digital file references and the binary object are searched among the record's
    /// own elements, not inside the detail container.
    /// </summary>
    protected void AddTestConditionalEfrData()
    {
      string testName = TestNameFormat("Conditional-EFR-DATA", null);

      Xml_Information checkAnalogElementInfo = Type22_SourceExternalAnalogFileReferenceText_2013.Info;
      Xml_Information checkDigitalElementInfo = Type22_SourceExternalDigitalFileReferenceText_2013.Info;
      Xml_Information dataElementInfo = BinaryBase64ObjectBase.Info;

      List<FieldTypeElement> firstCheckElem = GetElementsByNameAndType<FieldTypeElement>(checkAnalogElementInfo);
      List<FieldTypeElement> secondCheckElem = GetElementsByNameAndType<FieldTypeElement>(checkDigitalElementInfo);
      List<FieldTypeElement> dataElem = GetElementsByNameAndType<FieldTypeElement>(dataElementInfo);

      CondElementPresent firstCondition = new CondElementPresent(checkAnalogElementInfo, firstCheckElem);
      CondElementPresent secondCondition = new CondElementPresent(checkDigitalElementInfo, secondCheckElem);
      // The two reference presences are grouped with the default setting; that group is then
      // grouped with the data presence using the flag true, and TestConditional evaluates the
      // outer group as one conditional.
      ConditionGroup firstSecondCondition = new ConditionGroup(new List<IConditional> { firstCondition, secondCondition });

      CondElementPresent thirdCondition = new CondElementPresent(dataElementInfo, dataElem);
      ConditionGroup firstSecondThirdCondition = new ConditionGroup(new List<IConditional> { firstSecondCondition, thirdCondition }, true);

      Results.Add(item: ConditionalTests.TestConditional(conditional: firstSecondThirdCondition, testName: testName));
    }

    /// <summary>
    /// If an estimated capture date range is present in the detail container, a capture date must
    /// be present in the BiometricCaptureDetail nested in that same container.
    /// </summary>
    protected void AddTestConditionalIcdrIcd()
    {
      string testName = TestNameFormat("Conditional-ICDR-ICD", null);

      Xml_Information checkElementInfo = ImageCaptureDateEstimateRangeBase_2013.Info;    // biom:ImageCaptureDateEstimateRange
      Xml_Information valueElementInfo = CaptureDateBase.Info;    // biom:CaptureDate

      Xml_Information rootElementInfo = Type22_NonPhotographicImageryDetail_2013.Info;    // biom:NonPhotographicImageryDetail
      Xml_Information secondLevelRootElementInfo = Type22_BiometricCaptureDetail_2013.Info;   // biom:BiometricCaptureDetail
      ContainerElement rootElem = GetElementsByNameAndType<ContainerElement>(rootElementInfo).FirstOrDefault();
      // The range is looked up directly in the first detail container, but the capture date only
      // in the first BiometricCaptureDetail inside it; a missing container at either level yields
      // null.
      ContainerElement secondContainerElem = rootElem?.GetElementsByNameAndType<ContainerElement>(secondLevelRootElementInfo).FirstOrDefault();
      List<FieldTypeElement> firstCheckElem = rootElem?.GetElementsByNameAndType<FieldTypeElement>(checkElementInfo);
      List<FieldTypeElement> firstValueElem = secondContainerElem?.GetElementsByNameAndType<FieldTypeElement>(valueElementInfo);

      CondElementPresent firstCondition = new CondElementPresent(checkElementInfo, firstCheckElem);
      CondElementPresent secondCondition = new CondElementPresent(valueElementInfo, firstValueElem);

      Results.Add(ConditionalTests.TestIfThen(testName, firstCondition, secondCondition));
    }


  }
}
