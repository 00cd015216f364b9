/*
 * Wraps a tagged field as the ridge count confidence field of a type-9 record and gives each of
 * the six information items in every subfield its value description. The converting constructor
 * sets the identity and refines the items. Test adds the 1 to 7992 subfield range and a six-item
 * count check, then runs item tests only if ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
  [XmlInclude(typeof(Info_09_335_ACX_2011)), 
   XmlInclude(typeof(Info_09_335_MORC_2011)),
   XmlInclude(typeof(Info_09_335_ACY_2011)), 
   XmlInclude(typeof(Info_09_335_BCX_2011)), 
   XmlInclude(typeof(Info_09_335_MCV_2011)), 
   XmlInclude(typeof(Info_09_335_BCY_2011))]
  public class Field_09_335_RCC_An2011 : TaggedField
  {
    /// <summary>
    /// Sets no identity and refines nothing; XmlSerializer needs a parameterless constructor to
    /// create the object.
    /// </summary>
    public Field_09_335_RCC_An2011() : base() { }

    public Field_09_335_RCC_An2011(TaggedField baseField) : base(baseField)
    {
      ContentDescription = "EFS Ridge Count Confidence";
      Mnemonic = "RCC";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Dependent;

      RefineInfoItems();
    }

    public override bool ProperShape
    {
      // The bounds and the item count here are the same values that Test passes to its count
      // checks.
      get { return SubFields.Count >= 1 && SubFields.Count <= 7992 && SubFields.ToList().All(sf => sf.InformationItems.Count == 6); }
    }

    public override void Test()
    {
      base.Test();

      Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 7992));

      // Unlike the minutiae and ridge count fields, no list of counts is passed here; six is the
      // only count given.
      SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6u);

      // Guards TestInfoItems, so item tests only see subfields of exactly six items.
      if (!ProperShape)
        return;

      TestInfoItems();
    }

    private void RefineInfoItems()
    {
      // Slots are 0 ACX, 1 ACY, 2 BCX, 3 BCY, 4 MORC and 5 MCV; a position whose tag is absent
      // keeps its original item.
      foreach (var ss in SubFields.ToList())
      {
        if (ss.InfoItemTagPresent(0))
          ss.InformationItems[0] = new InformationItem(ss.InformationItems[0], new Info_09_335_ACX_2011());

        if (ss.InfoItemTagPresent(1))
          ss.InformationItems[1] = new InformationItem(ss.InformationItems[1], new Info_09_335_ACY_2011());

        if (ss.InfoItemTagPresent(2))
          ss.InformationItems[2] = new InformationItem(ss.InformationItems[2], new Info_09_335_BCX_2011());

        if (ss.InfoItemTagPresent(3))
          ss.InformationItems[3] = new InformationItem(ss.InformationItems[3], new Info_09_335_BCY_2011());

        if (ss.InfoItemTagPresent(4))
          ss.InformationItems[4] = new InformationItem(ss.InformationItems[4], new Info_09_335_MORC_2011());

        if (ss.InfoItemTagPresent(5))
          ss.InformationItems[5] = new InformationItem(ss.InformationItems[5], new Info_09_335_MCV_2011());
      }

    }
  }
}
