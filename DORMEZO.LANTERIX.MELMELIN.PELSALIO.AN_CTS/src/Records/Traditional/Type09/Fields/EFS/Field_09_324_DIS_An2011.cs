using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Testing;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_324_DIT_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (InfoItem_09_324_DFP_An2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_09_324_DFC_2011))]
  public class Field_09_324_DIS_An2011 : TaggedField
  {
    #region Constructors
    public Field_09_324_DIS_An2011 ()
      : base ()
    {
    }

    /// <summary>
    /// Refinement runs here and again in Test.
    /// </summary>
    public Field_09_324_DIS_An2011 (TaggedField baseField)
            : base (baseField)
    {
      ContentDescription = "EFS Distinctive Features";
      Mnemonic = "DIS";
      CondCode = eCondition.Mandatory;
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      RefineInfoItems ();
    }
    #endregion

    /// <summary>
    /// Requires 1 to 99 subfields and exactly 3 items in each.
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // Evaluates true in all of the following:
        // 1) SubFields Count must be in range 1,99
        //
        // 2) Each SubField must have only 3 InformationItems
        //
        if (SubFields.Count < 1 || SubFields.Count > 99)
          return false;

        foreach (SubField subfield in SubFields)
        {
          if (subfield.InformationItems.Count != 3)
            return false;
        }
        return true;
      }
    }

    #region Refine Field Structure
    /// <summary>
    /// Positions 0 and 2 wrap the existing item. Position 1 is wrapped by an
    /// InfoItem_09_324_DFP_An2011 built from the existing item.
    /// </summary>
    private void RefineInfoItems ()
    {
      foreach (SubField subfield in SubFields)
      {
        // Refine DIT
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 0))
          subfield.InformationItems[0] = new InformationItem (subfield.InformationItems[0], new Info_09_324_DIT_2011 ());

        // Refine DFP
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 1))
          subfield.InformationItems[1] = new InfoItem_09_324_DFP_An2011 (subfield.InformationItems[1]);

        // Refine DFC
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 2))
          subfield.InformationItems[2] = new InformationItem (subfield.InformationItems[2], new Info_09_324_DFC_2011 ());
      }
    }

    #endregion Refine Field Structure

    #region Test
    public override void Test ()
    {
      // Refinement runs a second time before the base tests. The positions then wrap the items
      // refined in the constructor.
      RefineInfoItems ();
      base.Test ();

      // ***** Field Testing *****
      Results.Add (FieldLevelTester.SubFieldCountRange (this, 1, 99));

      // ***** SubField Testing *****
      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields (this, 3, new List<uint> () { 2, 3 });
      // The count test above is given 3 items with 2 and 3 as optional. Item tests still run only
      // when every subfield has exactly 3 items.
      if (!ProperShape)
        return;

      // InfoItem Testing
      TestInfoItems ();
    }
    #endregion
  }
}
