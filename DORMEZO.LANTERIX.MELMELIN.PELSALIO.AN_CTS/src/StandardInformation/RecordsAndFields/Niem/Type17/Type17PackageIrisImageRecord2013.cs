/*
 * Wraps a Type-17 iris image package record and turns the XML children of its root into typed
 * element objects. The constructor hands the root and record type 17 to the base and lists the
 * three element kinds the record is required to contain. Refine walks the children in document
 * order, matches each by fully qualified name and appends the matching wrapper to Elements,
 * falling back to user-defined or unsupported wrappers. GetIdcCompElement reads through the first
 * iris image element, while the private rule methods pair element lookups with conditional objects
 * that ConditionalTests evaluates.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageAcquisitionLightingSpectrum;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17
{
  /// <summary>
  /// Type-17 record - IRIS image record.
  /// </summary>
  [XmlInclude(typeof(AssociatedContextBase))]
  [XmlInclude(typeof(ImageReferenceIdentificationBase))]
  [XmlInclude(typeof(ProcessAnnotationBase_2011))]
  [XmlInclude(typeof(RecordCategoryCodeBase))]
  [XmlInclude(typeof(ImageHashValueBase))]
  [XmlInclude(typeof(SourceRepresentationBase))]
  [XmlInclude(typeof(Type17_IrisImage))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(UserDefinedElement))]
  [XmlInclude(typeof(UnsupportedElement))]
  public class Type17PackageIrisImageRecord2013 : UnsupportedRecord.UnsupportedRecord
  {
    /// <summary>Metadata for the XML element.</summary>
    public static Xml_Information Info = new Xml_Information("PackageIrisImageRecord", Xml_Namespace.Melmelin);
    /// <summary>Type-17 is the record type.</summary>
    public static readonly uint RecType = 17;

    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="root">The root node for this element.</param>
    public Type17PackageIrisImageRecord2013(XElement root)
      : base(root, RecType)
    {
      RecordType = base.RecordType;
      // The required elements are identified by their Info metadata rather than by instances, so
      // the list holds names to look for, not parsed children.
      MandatoryElements = new List<Xml_Information>
      {
        RecordCategoryCodeBase.Info,
        ImageReferenceIdentificationBase.Info,
        Type17_IrisImage.Info
      };
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public Type17PackageIrisImageRecord2013() { }

    #endregion Construction

    #region Methods

    /// <summary>
    /// Produces tailored subelements 
    /// </summary>
    public override void Refine()
    {
      // foundrcc records that a record category code has been seen, and k counts children for the
      // user-defined check in the fallback branch.
      var foundrcc = false;
      var foundidf = false;
      var k = 0;
      foreach (var e in RootNode.Elements())
      {
        // Every child bumps k, comment elements included; only unrecognized children take their
        // increment back below, so k counts recognized children plus comments.
        k++;
        if (e.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
        {
          // A repeated record category code is simply added again; the flag stays true.
          Elements.Add(new RecordCategoryCodeBase(e, RecordType));
          foundrcc = true;
        }
        else if (e.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageReferenceIdentificationBase(e, RecordType));
          // Copying foundrcc means foundidf is true only when the image reference identification
          // comes after a record category code; with the order reversed it stays false.
          foundidf = foundrcc;
        }
        else if (e.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName) 
          Elements.Add(new ProcessAnnotationBase_2011(e, RecordType));
        else if (e.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
          Elements.Add(new AssociatedContextBase(e, RecordType));
        else if (e.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageHashValueBase(e, RecordType));
        else if (e.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName)
          Elements.Add(new SourceRepresentationBase(e, RecordType));
        else if (e.FullyQualifiedName() == Type17_IrisImage.Info.FullyQualifiedElementName)
          Elements.Add(new Type17_IrisImage(e, RecordType));
        else if (e.FullyQualifiedName() != SharedConstants.CommentId)
        {
          // Undoing the increment lets several unrecognized children in a row all see the same k.
          // For example, with children code, reference, X, Y: k is 1, then 2, then 3 and back to 2
          // for X, and likewise for Y, so both become UserDefinedElement.
          k--;
          // An unrecognized child is user-defined only when exactly two counted children precede
          // it and both flags are set. Given code, reference, iris image, X, k is 3 at X, so X
          // becomes UnsupportedElement. A comment before X would also raise k and give the same
          // result.
          if(foundrcc && foundidf && k == 2)
            Elements.Add(new UserDefinedElement(e, RecordType));
          else
            Elements.Add(new UnsupportedElement(e,RecordType));
        }
      }
    }

    public override void Test()
    {
      // Adds nothing to the base checks, which include the mandatory-element list set in the
      // constructor.
      base.Test();
    }

    #region Tailored Members

    /// <summary>
    /// Returns the only ISO component type 7 element in the collection.
    /// </summary>
    /// <remarks>Returns NULL if the container element is empty.</remarks>
    /// <returns>The only ISO component type 7 element in the collection.</returns>
    public ValueElement GetIdcCompElement()
    {
      // Uses the first iris image wrapper found. With none present the method returns null instead
      // of throwing.
      Type17_IrisImage q = GetElementsByNameAndType<Type17_IrisImage>(Type17_IrisImage.Info, false).FirstOrDefault();
      return q == null ? null : q.GetIdcCompElement();
    }

    protected void AddHpoVpoConstrainedValues()
    {
      // Delegates to the shared record test helper with this record, 0 and false.
      Tests.Niem.RecordTests.AddValuesHpoVpo(this, 0, false);
    }

    /// <summary>
    /// If the IrisEyeRotationAngleText element is present then the IrisEyeRotationUncertaintyValueText element shall be present.
    /// </summary>
    private Result Test_17_015_Dependent()
    {
      // The formatted name labels the Result produced by this rule.
      var s = TestNameFormat("17.015-CondCode Dependent", null);

      var ien = Type17_IrisEyeRotationAngleText.Info;
      var unn = Type17_IrisEyeRotationUncertaintyValueText.Info;


      var a = GetElementsByNameAndType<ValueElement>(ien, true);
      var b = GetElementsByNameAndType<ValueElement>(unn, true);

      // The angle element's presence is the condition, and the uncertainty element's presence is
      // what it requires, as the summary states.
      var A = new CondElementPresent(ien, a, false);
      var B = new CondElementPresent(unn, b, false);

      // Both presence conditions are built from the lists gathered above, so every matching
      // element in the record counts, not only a direct child.
      return ConditionalTests.TestIfThen(s, A, B);
    }

    /// <summary>
    /// If IrisImageAcquisitionLightingSpectrum/AcquisitionLightingSpectrumCode element has a value of “DEFINED” then the 
    ///     IrisImageAcquisitionLightingSpectrum/AcquisitionLightingSpectrumLowerMeasure and IrisImageAcquisitionLightingSpectrum/AcquisitionLightingSpectrumUpperMeasure elements shall be present.
    /// </summary>
    private Result Test_17_027_Dependent()
    {
      var s = TestNameFormat("17.027-CondCode Dependent", null);

      var ibn = Type17_AcquisitionLightingSpectrumCode.Info;
      var lmn = Type17_AcquisitionLightingSpectrumLowerMeasure.Info;
      var umn = Type17_AcquisitionLightingSpectrumUpperMeasure.Info;

      var a = GetElementsByNameAndType<ValueElement>(ibn, true);
      var b = GetElementsByNameAndType<ValueElement>(lmn, true);
      var c = GetElementsByNameAndType<ValueElement>(umn, true);

      // The lower and upper measures are each checked for presence and then grouped into a single
      // condition.
      var A0 = new CondElementPresent(lmn, b, false);
      var A1 = new CondElementPresent(umn, c, false);

      var A = new ConditionGroup(new List<IConditional>{A0,A1}, false, false, false);

      var B = new CondElementPresent(ibn, a, false);
      // Only the first code element is compared with "DEFINED". When no code element exists,
      // FirstOrDefault yields null, which is passed in place of an element.
      var C = new CondElementValueCompareString(ibn, a.FirstOrDefault(), "DEFINED", false);

      // The measure group is passed as A, code presence as B and the "DEFINED" comparison as C, in
      // the order TestIfAThenIfBThenC takes them.
      return ConditionalTests.TestIfAThenIfBThenC(s, A, B, C);
    }

    /// <summary>
    /// Test 17.999
    /// Conditional dependency between the ImageReferenceIdentificationBase/ImageMissingReasonCode element and the
    /// ImageCapturedBase/BinaryBase64Object element.
    /// </summary>
    private Result Test_17_999_Dependent()
    {
      var s = TestNameFormat("17.999-CondCode Dependent", null);

      var ibn = BinaryBase64ObjectBase.Info;
      var mrcn = Type17_IrisImageMissingReasonCode.Info;

      var a = GetElementsByNameAndType<ValueElement>(ibn, true);
      var b = GetElementsByNameAndType<ValueElement>(mrcn, true);

      // The missing-reason code presence is built with its flag set to true, while the image
      // object presence and the conditions in the other rules use false.
      var A = new CondElementPresent(mrcn,b,true);
      var B = new CondElementPresent(ibn,a,false);

      return ConditionalTests.TestIfThen(s, A, B);
    }

    #endregion

    #endregion
  }
}
