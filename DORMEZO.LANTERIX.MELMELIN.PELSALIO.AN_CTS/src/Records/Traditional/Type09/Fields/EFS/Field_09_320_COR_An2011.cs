/*
 * Turns a generic tagged field into the cores field, whose subfields each hold five information
 * items. The copy constructor sets the description, mnemonic, structure and a Dependent condition,
 * then calls RefineInfoItems. That method rewraps the present items at positions 0 to 4 with their
 * description types, which take no arguments. Test checks for at least one subfield and for five
 * items in each subfield. It runs the item tests only when ProperShape holds.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Testing;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// XmlInclude lists the five description types for XmlSerializer; the order here differs from the
  /// item positions that RefineInfoItems assigns.
  /// </summary>
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_320_DUY_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_320_CDI_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_320_RPU_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_320_CYC_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_320_CXC_2011))]
  public class Field_09_320_COR_An2011 : TaggedField
  {
    #region Constructors
    public Field_09_320_COR_An2011 ()
      : base ()
    {
    }

    public Field_09_320_COR_An2011 (TaggedField baseField)
            : base (baseField)
    {
      ContentDescription = "EFS Cores";
      Mnemonic = "COR";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      // This field is marked Dependent rather than Mandatory; no code in this class reads
      // CondCode.
      CondCode = eCondition.Dependent;
      RefineInfoItems ();
    }
    #endregion

    /// <summary>
    /// Only a lower bound applies: any number of subfields from 1 upward passes, as long as each
    /// one has exactly five items.
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // Evaluates true in all of the following:
        // 1) SubFields Count must be at least 1
        //
        // 2) Each SubField must have only 5 InformationItems
        //
        if (SubFields.Count < 1)
          return false;

        foreach (SubField subfield in SubFields)
        {
          if (subfield.InformationItems.Count != 5)
            return false;
        }
        return true;
      }
    }

    #region Refine Field Structure
    /// <summary>
    /// Positions run CXC, CYC, CDI, RPU, DUY. Each position is rewrapped only when
    /// InfoItemTagPresent reports that index.
    /// </summary>
    private void RefineInfoItems ()
    {
      foreach (SubField subfield in SubFields)
      {
        // Replace CXC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 0))
          subfield.InformationItems[0] = new InformationItem (subfield.InformationItems[0], new Info_09_320_CXC_2011 ());

        // Replace CYC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 1))
          subfield.InformationItems[1] = new InformationItem (subfield.InformationItems[1], new Info_09_320_CYC_2011 ());

        // Replace CDI
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 2))
          subfield.InformationItems[2] = new InformationItem (subfield.InformationItems[2], new Info_09_320_CDI_2011 ());

        // Replace RPU
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 3))
          subfield.InformationItems[3] = new InformationItem (subfield.InformationItems[3], new Info_09_320_RPU_2011 ());

        // Replace DUY
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 4))
          subfield.InformationItems[4] = new InformationItem (subfield.InformationItems[4], new Info_09_320_DUY_2011 ());
      }
    }

    #endregion Refine Field Structure

    #region Test
    public override void Test ()
    {
      base.Test ();

      // ***** Field Testing *****
      Results.Add (FieldLevelTester.SubFieldCountGreaterThanEqual (this, 1));

      // ***** SubField Testing *****
      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields (this, 5, new List<uint> () { 2, 3, 4 });
      // The count check is given 5 items with 2, 3 and 4 listed as optional, but this gate still
      // requires exactly five items in every subfield before TestInfoItems runs. Example: one
      // subfield of four items skips all item tests for the field.
      if (!ProperShape)
        return;

      // InfoItem Testing
      TestInfoItems ();
    }
    #endregion
  }
}
