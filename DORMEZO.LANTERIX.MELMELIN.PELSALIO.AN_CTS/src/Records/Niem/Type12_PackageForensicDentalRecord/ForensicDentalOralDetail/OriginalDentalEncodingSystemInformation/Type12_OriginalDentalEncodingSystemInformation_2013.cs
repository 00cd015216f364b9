namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using System.Xml.Serialization;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type12Order;

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_OriginalDentalEncodingSystemInformation_2013</para>
  /// <para>Xml 2012 Niem tag: OriginalDentalEncodingSystemInformation</para>
  /// <para>Xml 2012 Type: biom:OriginalDentalEncodingSystemInformationType</para>
  /// <para>Module: ForensicDentalOralDetail_2.0</para>
  /// </summary>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:OriginalDentalEncodingSystemInformation</para>
  /// <para>npressed: biom:OriginalDentalEncodingSystemInformation</para>
  /// <para>xpath biom:OriginalDentalEncodingSystemInformation</para>
  [XmlInclude(typeof(Type12_SystemNameCode_Original_2013))]
  [XmlInclude(typeof(Type12_SystemVersionText_Original_2013))]
  [XmlInclude(typeof(Type12_ToothPermanenceCategoryCode_Original_2013))]
  [XmlInclude(typeof(Type12_RestorationDataGranularityCode_Original_2013))]
  [XmlInclude(typeof(Type12_MorphologyPositionalNumberingCode_Original_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  public class Type12_OriginalDentalEncodingSystemInformation_2013 : FieldTypeElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("OriginalDentalEncodingSystemInformation", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_OriginalDentalEncodingSystemInformation_2013"/>
    /// </summary>
    public Type12_OriginalDentalEncodingSystemInformation_2013()
    {
    }

    /// <summary>
    /// This class is a decomposition of the identification
    /// niem for information related to an ORIGINAL DENTAL ENCODING SYSTEM and its version
    /// </summary>
    /// <param name="root">The root XmlNode element of this identification niem element</param>
    /// <param name="recType">The record type.</param>
    public Type12_OriginalDentalEncodingSystemInformation_2013(XmlNode root, uint recType) : base(root, recType)
    {
      // Field 7, mnemonic ODES; cardinality 0..1 makes the whole block optional, but it may appear
      // at most once under its parent.
      this.FieldNumber = 7;
      this.Mnemonic = "ODES";
      this.CardinalityMin = 0;
      this.CardinalityMax = 1;
      // SystemVersionText is not listed as mandatory, because it is required only when the system
      // name is Other or EDR; that rule is checked in AddTestConditionalOsvt.
      // MorphologyPositionalNumberingCode is optional.
      this.MandatoryElements = new List<Xml_Information>
      {
        Type12_SystemNameCode_Original_2013.Info,
        Type12_ToothPermanenceCategoryCode_Original_2013.Info,
        Type12_RestorationDataGranularityCode_Original_2013.Info,
      };
      //---------------------------------------
      this.Refine();
    }

    /// <summary>
    /// A test this class
    /// </summary>
    public override void Test()
    {
      // Base checks run first, so the conditional result is appended after them in Results.
      base.Test();
      //---------------------------
      this.AddTestConditionalOsvt();
    }

    /// <summary>
    /// Refines this instance.
    /// </summary>
    public sealed override void Refine()
    {
      // Each child is matched by an exact string comparison on XmlNode.Name. That name includes
      // the namespace prefix, so an element written with a different prefix does not match and
      // becomes an UndefinedElement.
      foreach (XmlNode childNode in this.RootNode.ChildNodes)
      {
        if (childNode.Name == Type12_SystemNameCode_Original_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_SystemNameCode_Original_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_SystemVersionText_Original_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_SystemVersionText_Original_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_ToothPermanenceCategoryCode_Original_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_ToothPermanenceCategoryCode_Original_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_RestorationDataGranularityCode_Original_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_RestorationDataGranularityCode_Original_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_MorphologyPositionalNumberingCode_Original_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_MorphologyPositionalNumberingCode_Original_2013(childNode, this.RecordType));
        }
        else if (childNode.Name != SharedConstants.CommentId)
  {
    // Any other child is kept as an UndefinedElement tagged with this element's Info, so it can be
    // reported rather than dropped. Children named SharedConstants.CommentId are skipped. Repeated
    // known children are each added, and none replaces another.
    this.Elements.Add(new UndefinedElement(childNode, Info, this.RecordType));
  }
      }
    }
    #endregion

    #region CONDITIONAL TESTS
    /// <summary>
    /// Tests the conditional osvt.
    /// </summary>
    protected void AddTestConditionalOsvt()
    {
      string testName = this.TestNameFormat("Conditional-OSNC-OSVT");

      // Only the first SystemNameCode is used. If none is present, null is passed to the
      // condition.
      var theConditionElement = GetElementsByNameAndType<ValueElement>(Type12_SystemNameCode_Original_2013.Info).FirstOrDefault();
      // All SystemVersionText elements are collected, so presence is satisfied by any one of them.
      var theThenElements = GetElementsByNameAndType<ValueElement>(Type12_SystemVersionText_Original_2013.Info);

      // if SYSTEM is Other or EDR.
      var ifConditional = new CondElementValueMemberOf(
        Type12_SystemNameCode_Original_2013.Info, theConditionElement, new List<string> { "Other", "EDR" }, false);

      // then SYSTEM VERSION is present.
      var thenConditional = new CondElementPresent(Type12_SystemVersionText_Original_2013.Info, theThenElements, false);

      // TestIfThen evaluates the "then" part against the "if" part: a version is demanded only
      // when the name is Other or EDR.
      Result theResult = ConditionalTests.TestIfThen(testName, ifConditional, thenConditional);
      Results.Add(theResult);
    }
    #endregion

  } // end class Type12_OriginalDentalEncodingSystemInformation_2013

  /// <summary>
  /// Xml 2012 Information related to class <see cref="Type12_SystemNameCode_Original_2013"/>
  /// <para>Name space: Biom</para>
  /// <para>Xml root tag: SystemNameCode</para>
  /// <para>Xml 2012 Tag: biom:SystemNameCode</para>
  /// <para>Xml 2012 Type: ...</para>
  /// </summary>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:SystemNameCode</para>
  /// <para>xpath biom:SystemNameCode</para>
  [XmlInclude(typeof(Info_12_007_OSNC_2013))]
  public class Type12_SystemNameCode_Original_2013 : ValueElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("SystemNameCode", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Initializes a new instance of the <see cref="Type12_SystemNameCode_Original_2013" /> class.
    /// </summary>
    public Type12_SystemNameCode_Original_2013()
    {
      // Both constructors set 1..1, so an instance built through the parameterless constructor, as
      // XmlSerializer does, reports the same cardinality.
      this.CardinalityMin = 1;
      this.CardinalityMax = 1;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Type12_SystemNameCode_Original_2013" /> class
    /// with the specified root.
    /// </summary>
    /// <param name="root">The root.</param>
    /// <param name="recType">The record type.</param>
    public Type12_SystemNameCode_Original_2013(XmlNode root, uint recType) : base(root, recType)
    {
      this.CardinalityMin = 1;
      this.CardinalityMax = 1;
    }
    #endregion

    /// <summary>
    /// Gets the value descriptions.
    /// </summary>
    /// <value>
    /// The value descriptions.
    /// </value>
    public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
    {
      get
      {
        // A new description object is created on every read.
        return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_007_OSNC_2013();
      }
    }
  } // end class Type12_SystemNameCode_Original_2013
}
