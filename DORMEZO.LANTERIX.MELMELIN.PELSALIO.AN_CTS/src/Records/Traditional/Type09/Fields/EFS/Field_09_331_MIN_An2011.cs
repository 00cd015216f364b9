/*
 * Turns a generic tagged field into the minutiae field, with 1 to 999 subfields of six information
 * items each. The copy constructor sets the identity values and calls RefineInfoItems, which
 * rewraps the present items at positions 0 to 5 with their description types. Test runs the base
 * tests and the count checks. Once ProperShape holds, it runs the item tests and then a
 * per-subfield rule: when the item at position 3 equals "X", the item at position 4 must be
 * present.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Testing;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// The XmlInclude order differs from the item positions; RefineInfoItems gives the real
  /// positions.
  /// </summary>
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MTY_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MDU_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MXC_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MYC_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MTD_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_331_MRU_2011))]
  public class Field_09_331_MIN_An2011 : TaggedField
  {
    #region Constructors
    public Field_09_331_MIN_An2011 ()
      : base ()
    {
    }

    public Field_09_331_MIN_An2011 (TaggedField baseField)
            : base (baseField)
    {
      ContentDescription = "EFS Minutiae";
      Mnemonic = "MIN";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Mandatory;
      RefineInfoItems ();
    }
    #endregion

    /// <summary>
    /// Example: 1000 subfields of six items each still give false, because of the count bound.
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // Evaluates true in all of the following:
        // 1) SubFields Count must be in range 1,999
        //
        // 2) Each SubField must have 6 InformationItems
        //
        if (SubFields.Count < 1 || SubFields.Count > 999)
          return false;

        foreach (SubField subfield in SubFields)
        {
          if (subfield.InformationItems.Count != 6)
            return false;
        }
        return true;
      }
    }

    #region Refine Field Structure
    /// <summary>
    /// Position 3 holds MTY and position 4 holds MRU. AddTest_ConditionalMruMty reads those same
    /// indexes, so the two methods must change together.
    /// </summary>
    private void RefineInfoItems ()
    {
      foreach (SubField subfield in SubFields)
      {
        // Replace MXC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 0))
          subfield.InformationItems[0] = new InformationItem (subfield.InformationItems[0], new Info_09_331_MXC_2011 ());

        // Replace MYC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 1))
          subfield.InformationItems[1] = new InformationItem (subfield.InformationItems[1], new Info_09_331_MYC_2011 ());

        // Replace MTD
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 2))
          subfield.InformationItems[2] = new InformationItem (subfield.InformationItems[2], new Info_09_331_MTD_2011 ());

        // Replace MTY
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 3))
          subfield.InformationItems[3] = new InformationItem (subfield.InformationItems[3], new Info_09_331_MTY_2011 ());

        // Replace MRU
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 4))
          subfield.InformationItems[4] = new InformationItem (subfield.InformationItems[4], new Info_09_331_MRU_2011 ());

        // Replace MDU
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 5))
          subfield.InformationItems[5] = new InformationItem (subfield.InformationItems[5], new Info_09_331_MDU_2011 ());
      }
    }

    #endregion Refine Field Structure

    #region Test
    public override void Test ()
    {
      base.Test ();

      // ***** Field Testing *****
      Results.Add (FieldLevelTester.SubFieldCountRange (this, 1, 999));

      // ***** SubField Testing *****
      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields (this, 6, new List<uint> () { 5, 6 });
      // Returning here also skips the conditional test, which reads positions 3 and 4 of every
      // subfield; past this point each subfield has six items.
      if (!ProperShape)
        return;

      // InfoItem Testing
      TestInfoItems ();

      // 5.15.6.2 MIN: Minutia ... - Linking Rule 183
      AddTest_ConditionalMruMty ();

    }
    #region Conditional Tests
    /// <summary>
    /// Adds one if-then result to each subfield's own Results, not to the field's Results.
    /// </summary>
    private void AddTest_ConditionalMruMty ()
    {
      string testName = TestNameFormat ("Conditional-MRU-MTY");
      int idx = 0;
      // Created only so that its Mnemonic can label the presence check.
      Info_09_331_MRU_2011 subField4 = new Info_09_331_MRU_2011 ();

      foreach (SubField subfield in SubFields)
      {
        // Position 3 is the MTY item, which is compared on the next line.
        InformationItem testValue = SubFieldUtilities.GetInformationItemAt (subfield, 3);
        // Equals here is the value constraint type, set to match the text "X".
        CondValueTest condValueTest = new CondValueTest (new Equals ("X"), testValue, RecordType, FieldNumber, "MTY");
        // idx is the subfield's place in SubFields and 4 is the MRU position. Example: for the
        // third subfield, idx is 2, so the check looks at item 4 of subfield 2.
        CondInfoItemPresentByIdx condInfoPresent = new CondInfoItemPresentByIdx (this, idx, 4, subField4.Mnemonic);
        // The MTY value check is the condition, and the MRU presence check is what must follow
        // from it.
        subfield.Results.Add (ConditionalTests.TestIfThen (testName, condValueTest, condInfoPresent));
        idx++;
      }
    }

    #endregion
    #endregion
  }
}
