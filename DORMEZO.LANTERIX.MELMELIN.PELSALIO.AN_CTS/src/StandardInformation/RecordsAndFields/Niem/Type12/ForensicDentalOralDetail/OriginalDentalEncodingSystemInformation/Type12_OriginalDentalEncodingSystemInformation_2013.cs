/*
 * Parses and checks the field that describes the original dental encoding system. The constructor
 * sets the field number, mnemonic, cardinality and mandatory child list, and then calls Refine.
 * Refine sorts every child XML node into a typed element, skips comments and wraps anything
 * unrecognised. Test runs the base checks and then one conditional rule that ties the system name
 * code to the presence of a version text. The Info fields of the child classes act as the shared
 * keys for both parsing and the rule.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation
{
  /// <summary>
  /// Each XmlInclude lists a type that can appear in Elements, so the serializer can handle the
  /// polymorphic list.
  /// </summary>
  [XmlInclude(typeof(Type12_SystemVersionText_Original_2013))]
  [XmlInclude(typeof(Type12_ToothPermanenceCategoryCode_Original_2013))]
  [XmlInclude(typeof(Type12_SystemNameCode_Original_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(Type12_MorphologyPositionalNumberingCode_Original_2013))]
  [XmlInclude(typeof(Type12_RestorationDataGranularityCode_Original_2013))]
  public class Type12_OriginalDentalEncodingSystemInformation_2013 : FieldTypeElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_OriginalDentalEncodingSystemInformation_2013()
    {
    }

    public Type12_OriginalDentalEncodingSystemInformation_2013(XElement root, uint recType)
      : base(root, recType)
    {
      // Field number 7 and mnemonic "ODES" identify this field in test names and results built by
      // the base.
      FieldNumber = 7;
      Mnemonic = "ODES";

      // With a minimum of 0 and a maximum of 1, the field may be absent but may not repeat.
      CardinalityMin = 0;
      CardinalityMax = 1;

      // These three children must be present. Version text and morphology code can be parsed but
      // are optional here.
      MandatoryElements = new List<Xml_Information>
      {
        Type12_SystemNameCode_Original_2013.Info,
        Type12_ToothPermanenceCategoryCode_Original_2013.Info,
        Type12_RestorationDataGranularityCode_Original_2013.Info
      };

      // Refine is called last, so it runs only after the record type and mandatory list above are
      // in place.
      Refine();
    }

    /// <summary>
    /// Sealed, so the call from the constructor cannot reach a derived override. Each child is
    /// compared by fully qualified name against each known Info in turn. A match adds a new typed
    /// element in document order, so repeated children each get their own entry. A comment node is
    /// skipped. Any other node becomes an UndefinedElement tagged with this field's Info. For
    /// example, a misspelled child name produces an UndefinedElement instead of being dropped.
    /// </summary>
    public override sealed void Refine()
    {
      // Look at each of the elements
      foreach (var element in RootNode.Elements())
      {
        // Is it a SystemNameCode
        if (XNode_Ext.FullyQualifiedName(element) == Type12_SystemNameCode_Original_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_SystemNameCode_Original_2013(element, RecordType));
        // Is it a SystemVersionText
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_SystemVersionText_Original_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_SystemVersionText_Original_2013(element, RecordType));
        // Is it a ToothPermanenceCategoryCode
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothPermanenceCategoryCode_Original_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothPermanenceCategoryCode_Original_2013(element, RecordType));
        // Is it a RestorationDataGranularityCode
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_RestorationDataGranularityCode_Original_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_RestorationDataGranularityCode_Original_2013(element, RecordType));
        // Is it a MorphologyPositionalNumberingCode
        else if (XNode_Ext.FullyQualifiedName(element) == Type12_MorphologyPositionalNumberingCode_Original_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_MorphologyPositionalNumberingCode_Original_2013(element, RecordType));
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
      // The base checks run before the conditional rule, so the rule's result is appended last.
      base.Test();
      AddTestConditionalOsvt();
    }

    /// <summary>
    /// Builds an if-then rule: if the first system name code has the value "Other" or "EDR", a
    /// system version text must be present. For example, "EDR" with no version text satisfies the
    /// if-part and fails the then-part. A value such as any other code leaves the if-part unmet.
    /// </summary>
    protected void AddTestConditionalOsvt()
    {
      // The test name is formatted from the rule label, with no extra qualifier.
      var testName = TestNameFormat("Conditional-OSNC-OSVT", null);

      var osncInfo = Type12_SystemNameCode_Original_2013.Info;
      var osvtInfo = Type12_SystemVersionText_Original_2013.Info;

      // Only the first system name code is checked; FirstOrDefault yields null when none was
      // parsed.
      var osncOriginalSystem = GetElementsByNameAndType<ValueElement>(osncInfo, false).FirstOrDefault();
      // All version text elements are kept, because the then-part asks only whether any exist.
      var osvtOriginalSystemVersion = GetElementsByNameAndType<ValueElement>(osvtInfo, false);

      // The accepted values are compared as the exact strings "Other" and "EDR".
      var if_Condition = new CondElementValueMemberOf(
        osncInfo,
        osncOriginalSystem,
        new List<string> { "Other", "EDR" },
        false
        );
      var then_Condition = new CondElementPresent(osvtInfo, osvtOriginalSystemVersion, false);
      // TestIfThen combines the two conditions under the given name into one result.
      var condition1 = ConditionalTests.TestIfThen(testName, if_Condition, then_Condition);

      // Exactly one result is added per call, whatever the outcome.
      Results.Add(condition1);
    }

    /// <summary>
    /// Used both as this field's matching key and as the owner recorded on any UndefinedElement
    /// from Refine.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("OriginalDentalEncodingSystemInformation", Xml_Namespace.Biom);
  }
}
