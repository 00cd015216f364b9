/*
 * Models the transmittal dental encoding system field, number 8 with mnemonic TDES, together with
 * its five child value elements. The XElement constructor sets the field metadata and the list of
 * mandatory children, then calls Refine. Refine wraps each direct child of RootNode in the type
 * whose fully qualified element name it matches, turns unknown children into UndefinedElement and
 * skips comment nodes. Test first runs the inherited checks. It then adds a conditional check that
 * links the system name code's value to the presence of a system version text.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation
{
  [XmlInclude(typeof(Info_12_008_TSNC_2013))]
  public class Type12_SystemNameCode_2013 : ValueElement
  {
    /// <summary>
    /// Three of the child types fix cardinality at exactly one, and they are the same three the
    /// parent field lists as mandatory.
    /// </summary>
    public Type12_SystemNameCode_2013()
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }
    public Type12_SystemNameCode_2013(XElement root, uint recType) : base(root, recType)
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_008_TSNC_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("SystemNameCode", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_008_TRDG_2013))]
  public class Type12_RestorationDataGranularityCode_2013 : ValueElement
  {
    public Type12_RestorationDataGranularityCode_2013()
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public Type12_RestorationDataGranularityCode_2013(XElement root, uint recType) : base(root, recType)
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_008_TRDG_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("RestorationDataGranularityCode", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_008_TSVT_2013))]
  public class Type12_SystemVersionText_2013 : ValueElement
  {
    /// <summary>
    /// This type sets no cardinality, so it keeps the ValueElement defaults; the parent does not
    /// list it as mandatory.
    /// </summary>
    public Type12_SystemVersionText_2013() { }
    public Type12_SystemVersionText_2013(XElement root, uint recType) : base(root, recType) { }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_008_TSVT_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("SystemVersionText", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_008_TTPC_2013))]
  public class Type12_ToothPermanenceCategoryCode_2013 : ValueElement
  {
    public Type12_ToothPermanenceCategoryCode_2013()
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }
    public Type12_ToothPermanenceCategoryCode_2013(XElement root, uint recType) : base(root, recType)
    {
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_008_TTPC_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("ToothPermanenceCategoryCode", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Info_12_008_TMPN_2013))]
  public class Type12_MorphologyPositionalNumberingCode_2013 : ValueElement
  {
    public Type12_MorphologyPositionalNumberingCode_2013() { }
    public Type12_MorphologyPositionalNumberingCode_2013(XElement root, uint recType) : base(root, recType) { }

    public override ValueDescriptions ValueDescriptions
    {
      get { return new Info_12_008_TMPN_2013(); }
    }

    public static readonly new Xml_Information Info = new Xml_Information("MorphologyPositionalNumberingCode", Xml_Namespace.Biom);
  }

  [XmlInclude(typeof(Type12_SystemNameCode_2013))]
  [XmlInclude(typeof(Type12_RestorationDataGranularityCode_2013))]
  [XmlInclude(typeof(Type12_SystemVersionText_2013))]
  [XmlInclude(typeof(Type12_ToothPermanenceCategoryCode_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(Type12_MorphologyPositionalNumberingCode_2013))]
  public class Type12_TransmittalDentalEncodingSystemInformation_2013 : FieldTypeElement
  {
    /// <summary>
    /// The parameterless constructor sets no field number, mnemonic or mandatory list and does not
    /// call Refine. XmlSerializer, which the XmlInclude attributes are written for, needs a public
    /// constructor like this one.
    /// </summary>
    public Type12_TransmittalDentalEncodingSystemInformation_2013() { }
    public Type12_TransmittalDentalEncodingSystemInformation_2013(XElement root, uint recType) : base(root, recType) 
    {
      FieldNumber = 8;
      Mnemonic = "TDES";
      CardinalityMin = 0;
      CardinalityMax = 1;
      // SystemVersionText and MorphologyPositionalNumberingCode are left off this list, so they
      // may be absent without failing the mandatory-element check.
      MandatoryElements = new List<Xml_Information>() { Type12_SystemNameCode_2013.Info, Type12_ToothPermanenceCategoryCode_2013.Info, Type12_RestorationDataGranularityCode_2013.Info };
      // Refine runs last because it reads RootNode and RecordType, which the base constructor
      // sets. Since Refine is sealed, no subclass override can run from inside this constructor.
      Refine();
    }

    public static new readonly Xml_Information Info = new Xml_Information("TransmittalDentalEncodingSystemInformation", Xml_Namespace.Biom);

    /// <summary>
    /// Children are added in document order. A repeated child, such as two SystemNameCode elements,
    /// gets one wrapper per occurrence and is not merged.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (XElement child in RootNode.Elements())
      {
        // Matching uses the fully qualified name, so an element with the right local name in
        // another namespace falls through to UndefinedElement.
        if (child.FullyQualifiedName() == Type12_SystemNameCode_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_SystemNameCode_2013(child, RecordType));
        else if (child.FullyQualifiedName() == Type12_SystemVersionText_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_SystemVersionText_2013(child, RecordType));
        else if (child.FullyQualifiedName() == Type12_ToothPermanenceCategoryCode_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothPermanenceCategoryCode_2013(child, RecordType));
        else if (child.FullyQualifiedName() == Type12_RestorationDataGranularityCode_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_RestorationDataGranularityCode_2013(child, RecordType));
        else if (child.FullyQualifiedName() == Type12_MorphologyPositionalNumberingCode_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_MorphologyPositionalNumberingCode_2013(child, RecordType));
        else if (child.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new UndefinedElement(child, Info, RecordType));
      }
    }

    public override void Test()
    {
      base.Test();
      AddTestConditionalTsvt();
    }

    protected void AddTestConditionalTsvt()
    {
      // The lookups below use the Info objects of the Original_2013 system name and version types
      // from the original-encoding namespace.
      var testName = TestNameFormat("Conditional-TSNC-TSVT");
      var tsncInfo = Type12_SystemNameCode_Original_2013.Info;
      var tsvtInfo = Type12_SystemVersionText_Original_2013.Info;

      // FirstOrDefault yields null when no system name code is found, and that null goes to the
      // condition as it is. All matching version texts are collected, not just the first.
      var tsnc = GetElementsByNameAndType<ValueElement>(tsncInfo).FirstOrDefault();
      var tsvts = GetElementsByNameAndType<ValueElement>(tsvtInfo);
      // The first condition tests whether the code's value is one of "Other" or "EDR". The second
      // tests whether any version text is present. Take a code of "EDR" with no version text: the
      // first condition holds and the second fails. Take a code of "ABC": the first condition does
      // not hold.
      var cond1 = new CondElementValueMemberOf(tsncInfo, tsnc, new List<string>() { "Other", "EDR" });
      var cond2 = new CondElementPresent(tsvtInfo, tsvts);

      // TestIfThen receives the two conditions in if-then order, and its single result is appended
      // after the base results.
      var test = ConditionalTests.TestIfThen(testName, cond1, cond2);
      Results.Add(test);
    }
  }
}
