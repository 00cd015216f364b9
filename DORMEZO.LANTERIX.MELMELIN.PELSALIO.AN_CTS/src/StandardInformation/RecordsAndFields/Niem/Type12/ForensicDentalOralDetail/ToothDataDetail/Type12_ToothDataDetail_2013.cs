/*
 * Parses and checks one tooth data detail field. The constructor sets field number, mnemonic,
 * bounds and the mandatory children, then calls Refine. Refine maps each child XML node to one of
 * eight typed elements, skips comments and keeps unknown nodes as UndefinedElement entries. Test
 * runs the base checks and then one conditional rule linking the recording date to the recording
 * date estimate range. The nested reference code list parses its own children when Refine
 * constructs it.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail.ToothDataADAReferenceCodeList;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail
{
  /// <summary>
  /// Every type that Refine can store in Elements is listed, so the serializer can round-trip the
  /// mixed list.
  /// </summary>
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(Type12_ToothDataRecordingDateEstimateRange_2013))]
  [XmlInclude(typeof(Type12_ToothID_2013))]
  [XmlInclude(typeof(Type12_OriginalSystemEncodingText_2013))]
  [XmlInclude(typeof(Type12_ToothDataADAReferenceCodeList_2013))]
  [XmlInclude(typeof(Type12_ToothDataRecordingDate_2013))]
  [XmlInclude(typeof(Type12_TransmittedToothEncodingText_2013))]
  [XmlInclude(typeof(Type12_ToothIDCertaintyCode_2013))]
  [XmlInclude(typeof(Type12_ToothDataAdditionalDescriptiveText_2013))]
  public class Type12_ToothDataDetail_2013 : FieldTypeElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_ToothDataDetail_2013()
    {
    }

    public Type12_ToothDataDetail_2013(XElement root, uint recType)
      : base(root, recType)
    {
      // Field number 10 and mnemonic "TDD" identify this field in test output.
      FieldNumber = 10;
      Mnemonic = "TDD";

      // The minimum is 0 and the maximum is left null, so the field may be absent and no fixed
      // repeat limit is given here.
      CardinalityMin = 0;
      CardinalityMax = null;

      // A tooth ID and the reference code list must both be present; the other six known children
      // are optional.
      MandatoryElements = new List<Xml_Information>
      {
        Type12_ToothID_2013.Info,
        Type12_ToothDataADAReferenceCodeList_2013.Info
      };

      // Runs last so that record type, bounds and mandatory list exist before children are built.
      Refine();
    }

    /// <summary>
    /// Sealed, so calling it from the constructor cannot dispatch to a subclass. Each child's fully
    /// qualified name is tested against the eight known Info keys in turn. A match adds a typed
    /// element in document order, so repeats are kept as separate entries. Comment nodes are
    /// skipped. Anything else becomes an UndefinedElement tagged with this field's Info. For
    /// example, two ToothID children yield two entries, and a reference code list child builds a
    /// container that parses its own children at once.
    /// </summary>
    public override sealed void Refine()
    {
      // Look at each of the elements
      foreach (var element in RootNode.Elements())
      {
        // Is it a ToothDataRecordingDate
        if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothDataRecordingDate_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothDataRecordingDate_2013(element, RecordType));
        // Is it a ToothDataRecordingDateEstimateRange
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothDataRecordingDateEstimateRange_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothDataRecordingDateEstimateRange_2013(element, RecordType));
        // Is it a ToothID
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothID_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothID_2013(element, RecordType));
        // Is it a OriginalSystemEncodingText
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_OriginalSystemEncodingText_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_OriginalSystemEncodingText_2013(element, RecordType));
        // Is it a ToothDataADAReferenceCodeList
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothDataADAReferenceCodeList_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothDataADAReferenceCodeList_2013(element, RecordType));
        // Is it a TransmittedToothEncodingText
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_TransmittedToothEncodingText_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_TransmittedToothEncodingText_2013(element, RecordType));
        // Is it a ToothIDCertaintyCode
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothIDCertaintyCode_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothIDCertaintyCode_2013(element, RecordType));
        // Is it a ToothDataAdditionalDescriptiveText
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothDataAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothDataAdditionalDescriptiveText_2013(element, RecordType));
        // Is it a Comment
        else if (XNode_Ext.FullyQualifiedName(element) == SharedConstants.CommentId)
          continue;
        // We don't know what this is
        else
          Elements.Add(new UndefinedElement(element, Info, RecordType));
      }
    }

    public override void Test()
    {
      // The base checks run before the date rule, so the rule's result comes last.
      base.Test();
      AddTestConditionalTdrr();
    }

    /// <summary>
    /// Adds one if-then rule: if any estimate range is present, a recording date must also be
    /// present. For example, a detail with an estimate range but no recording date meets the
    /// if-part and fails the then-part. A detail with neither element leaves the if-part unmet.
    /// </summary>
    protected void AddTestConditionalTdrr()
    {
      // The test name is built from the rule label with no extra qualifier.
      var testName = TestNameFormat("Conditional-TDR-TDRR", null);

      var tdrInfo = Type12_ToothDataRecordingDate_2013.Info;
      var tdrrInfo = Type12_ToothDataRecordingDateEstimateRange_2013.Info;

      // All recording date elements are gathered; the rule only asks whether any exist.
      var tdrs = GetElementsByNameAndType<ValueElement>(tdrInfo, false);
      // All estimate range elements are gathered for the if-part.
      var tdrrs = GetElementsByNameAndType<ValueElement>(tdrrInfo, false);

      // The recording date presence is the required consequence, even though its variables are
      // declared before the condition.
      var then_condition = new CondElementPresent(tdrInfo, tdrs, false);
      // The estimate range presence is the triggering condition.
      var if_condition = new CondElementPresent(tdrrInfo, tdrrs, false);
      // TestIfThen takes the condition first and the consequence second, and returns one combined
      // result.
      var condition1 = ConditionalTests.TestIfThen(testName, if_condition, then_condition);

      // One result is added per call, whatever the outcome.
      Results.Add(condition1);
    }

    /// <summary>
    /// Used as this field's matching key and as the owner of any UndefinedElement created in
    /// Refine.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ToothDataDetail", Xml_Namespace.Biom);
  }
}
