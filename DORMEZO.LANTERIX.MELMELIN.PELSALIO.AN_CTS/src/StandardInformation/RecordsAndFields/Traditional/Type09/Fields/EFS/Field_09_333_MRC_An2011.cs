/*
 * Models the minutiae ridge count field of a type-9 record in two forms. Field_09_333_MRC_An2011
 * sets the field identity, attaches a value description to each of the five information items per
 * subfield, and tests for 1 to 7992 subfields. Field_09_333_MRC_An2013 inherits the constructor
 * and the refinement but only requires at least one subfield. In both forms, item tests run after
 * the count checks and only when ProperShape holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
  [XmlInclude(typeof(Info_09_333_MIA_2011)), 
   XmlInclude(typeof(Info_09_333_MRN_2011)), 
   XmlInclude(typeof(Info_09_333_MRS_2011)), 
   XmlInclude(typeof(Info_09_333_MIB_2011)), 
   XmlInclude(typeof(Info_09_333_MIR_2011))]
  public class Field_09_333_MRC_An2011 : TaggedField
  {
    public Field_09_333_MRC_An2011() : base() { }

    public Field_09_333_MRC_An2011(TaggedField baseField) : base(baseField)
    {
      ContentDescription = "EFS Minutiae Ridge Counts";
      Mnemonic = "MRC";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Dependent;

      RefineInfoItems();
    }

    /// <summary>
    /// Every subfield must hold exactly five items, while the count check in Test is given both 4
    /// and 5.
    /// </summary>
    public override bool ProperShape { get { return SubFields.Count >= 1 && SubFields.Count <= 7992 && SubFields.ToList().All(sf => sf.InformationItems.Count == 5); } }

    public override void Test()
    {
      base.Test();

      Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 7992));

      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5u, new List<uint> { 4u, 5u });

      // Skips TestInfoItems when the shape is off, so item tests only run on fields with 1 to 7992
      // subfields of five items each.
      if(!ProperShape)
        return;

      TestInfoItems();
    }

    /// <summary>
    /// Protected so the 2013 subclass shares it; it runs from the 2011 converting constructor, to
    /// which the subclass constructor chains. Slots are 0 MIA, 1 MIB, 2 MIR, 3 MRN and 4 MRS, each
    /// replaced only when its tag is present.
    /// </summary>
    protected void RefineInfoItems()
    {
      foreach (var ss in SubFields.ToList())
      {
        if (ss.InfoItemTagPresent(0))
          ss.InformationItems[0] = new InformationItem(ss.InformationItems[0], new Info_09_333_MIA_2011());

        if (ss.InfoItemTagPresent(1))
          ss.InformationItems[1] = new InformationItem(ss.InformationItems[1], new Info_09_333_MIB_2011());

        if (ss.InfoItemTagPresent(2))
          ss.InformationItems[2] = new InformationItem(ss.InformationItems[2], new Info_09_333_MIR_2011());

        if (ss.InfoItemTagPresent(3))
          ss.InformationItems[3] = new InformationItem(ss.InformationItems[3], new Info_09_333_MRN_2011());

        if (ss.InfoItemTagPresent(4))
          ss.InformationItems[4] = new InformationItem(ss.InformationItems[4], new Info_09_333_MRS_2011());
      }

    }
  }

  [XmlInclude(typeof(Info_09_333_MIA_2011)), 
   XmlInclude(typeof(Info_09_333_MRS_2011)), 
   XmlInclude(typeof(Info_09_333_MIB_2011)), 
   XmlInclude(typeof(Info_09_333_MIR_2011)), 
   XmlInclude(typeof(Info_09_333_MRN_2011))]
  public class Field_09_333_MRC_An2013 : Field_09_333_MRC_An2011
  {
    public Field_09_333_MRC_An2013()
      : base() { }

    public Field_09_333_MRC_An2013(TaggedField baseField)
      : base(baseField) { }

    public override bool ProperShape
    {
      // Same as the 2011 shape but with no upper bound on the subfield count, so a field with 8000
      // subfields passes here and fails in the base class.
      get { return SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 5); }
    }

    /// <summary>
    /// Replaces the base Test rather than extending it: with no base.Test() call, the 1 to 7992
    /// range result is not added, and the lower-bound check is added in its place.
    /// </summary>
    public override void Test()
    {
      Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5u, new List<uint> { 4u, 5u });

      if (!ProperShape)
        return;

      TestInfoItems();
    }
  }
}
