/*
 * Turns a generic tagged field into the ridge count confidence field, with 1 to 7992 subfields of
 * six information items each. The copy constructor sets the identity values with a Mandatory
 * condition and calls RefineInfoItems, which rewraps the present items at positions 0 to 5. Test
 * runs the base tests, then count checks in which all six items are mandatory. It runs the item
 * tests only when ProperShape holds.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Testing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// These six description types match the ones RefineInfoItems places, but are listed in a
  /// different order.
  /// </summary>
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_ACY_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_MORC_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_MCV_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_BCY_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_ACX_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_335_BCX_2011))]
  public class Field_09_335_RCC_An2011 : TaggedField
  {
    #region Constructors
    public Field_09_335_RCC_An2011 ()
      : base ()
    {
    }

    /// <summary>
    /// The values set here give the field its identity; the parameterless constructor above sets
    /// none of them.
    /// </summary>
    public Field_09_335_RCC_An2011 (TaggedField baseField)
            : base (baseField)
    {
      ContentDescription = "EFS Ridge Count Confidence";
      Mnemonic = "RCC";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Mandatory;
      RefineInfoItems ();
    }
    #endregion

    /// <summary>
    /// ProperShape and the count tests in Test use the same bounds, 1 to 7992 subfields of six
    /// items, so a change must be made in both places.
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // Evaluates true in all of the following:
        // 1) SubFields Count must be in range 1,7992
        //
        // 2) Each SubField must have 6 InformationItems
        //
        if (SubFields.Count < 1 || SubFields.Count > 7992)
          return false;

        foreach (SubField subfield in SubFields)
        {
          if (subfield.InformationItems.Count != 6)
            return false;
        }
        return true;
      }
    }

    #region Internal Methods
    /// <summary>
    /// Positions run ACX, ACY, BCX, BCY, MORC, MCV. A position is rewrapped only when
    /// InfoItemTagPresent reports it, so an absent one keeps its existing item.
    /// </summary>
    private void RefineInfoItems ()
    {
      foreach (SubField subfield in SubFields)
      {
        // Replace ACX
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 0))
          subfield.InformationItems[0] = new InformationItem (subfield.InformationItems[0], new Info_09_335_ACX_2011 ());

        // Replace ACY
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 1))
          subfield.InformationItems[1] = new InformationItem (subfield.InformationItems[1], new Info_09_335_ACY_2011 ());

        // Replace BCX
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 2))
          subfield.InformationItems[2] = new InformationItem (subfield.InformationItems[2], new Info_09_335_BCX_2011 ());

        // Replace BCY
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 3))
          subfield.InformationItems[3] = new InformationItem (subfield.InformationItems[3], new Info_09_335_BCY_2011 ());

        // Replace MORC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 4))
          subfield.InformationItems[4] = new InformationItem (subfield.InformationItems[4], new Info_09_335_MORC_2011 ());

        // Replace MCV
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 5))
          subfield.InformationItems[5] = new InformationItem (subfield.InformationItems[5], new Info_09_335_MCV_2011 ());
      }
    }
    #endregion

    #region Test
    public override void Test ()
    {
      base.Test ();

      // ***** Field Testing *****
      Results.Add (FieldLevelTester.SubFieldCountRange (this, 1, 7992));

      // ***** SubField Testing *****
      SubFieldLevelTester.InfoItemCountMandatoryAllSubfields (this, 6);
      // Here no item is listed as optional, so the count check and this gate ask for the same
      // thing: each subfield needs exactly six items. Example: a subfield with five items skips
      // TestInfoItems for the whole field.
      if (!ProperShape)
        return;

      // InfoItem Testing
      TestInfoItems ();
    }
    #endregion
  }
}
