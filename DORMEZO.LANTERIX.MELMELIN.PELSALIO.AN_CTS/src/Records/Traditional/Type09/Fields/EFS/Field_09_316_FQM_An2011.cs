/*
 * Turns a generic tagged field into the friction ridge quality field, whose subfields each hold
 * three information items. The copy constructor sets the description, mnemonic, structure and
 * condition, then calls RefineInfoItems, which rewraps each present item with a typed description
 * built from RecordType and FieldNumber. Test runs the base tests, then checks for 1 to 9
 * subfields of three items each. ProperShape acts as a gate, so the item tests run only on a
 * well-shaped field.
 */
using System;
using System.Linq;

// PELSALIO Classes
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Testing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// XmlInclude names the three description types so XmlSerializer can handle them where only a
  /// base type is declared.
  /// </summary>
  [System.Xml.Serialization.XmlInclude (typeof (Info_XX_YYY_QVU_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_XX_YYY_QAP_2011))]
  [System.Xml.Serialization.XmlInclude (typeof (Info_XX_YYY_QAV_2011))]
  public class Field_09_316_FQM_An2011 : TaggedField
  {
    #region Constructors
    /// <summary>
    /// Sets no description values and refines no items; only the copy constructor does those
    /// things.
    /// </summary>
    public Field_09_316_FQM_An2011 ()
      : base ()
    {
    }

    public Field_09_316_FQM_An2011 (TaggedField baseField)
            : base (baseField)
    {
      ContentDescription = "EFS Friction Ridge Quality Metric";
      Mnemonic = "FQM";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Unknown;
      // Runs after the identity values are set, and works on the SubFields that base(baseField)
      // copied in.
      RefineInfoItems ();
    }
    #endregion

    public override bool ProperShape
    {
      get
      {
        // Evaluates true in all of the following:
        // 1) SubFields Count must be in range 1,9
        //
        // 2) Each SubField must have only 3 InformationItems
        //
        if (SubFields.Count < 1 || SubFields.Count > 9)
          return false;

        // Example: subfields with 3 and 4 items give false at the second one.
        foreach (SubField subfield in SubFields)
        {
          if (subfield.InformationItems.Count != 3)
            return false;
        }
        return true;
      }
    }

    #region Refine Field Structure
    private void RefineInfoItems ()
    {
      // A position is rewrapped only when InfoItemTagPresent reports that index; any other
      // position keeps its existing item.
      foreach (SubField subfield in SubFields)
      {
        // Replace QVU
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 0))
          subfield.InformationItems[0] = new InformationItem (subfield.InformationItems[0], new Info_XX_YYY_QVU_2011 (RecordType, FieldNumber));

        // Replace QAV
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 1))
          subfield.InformationItems[1] = new InformationItem (subfield.InformationItems[1], new Info_XX_YYY_QAV_2011 (RecordType, FieldNumber));

        // Replace QAP
        if (SubFieldUtilities.InfoItemTagPresent (subfield, 2))
          subfield.InformationItems[2] = new InformationItem (subfield.InformationItems[2], new Info_XX_YYY_QAP_2011 (RecordType, FieldNumber));
      }
    }

    #endregion Refine Field Structure

    #region Test
    public override void Test ()
    {
      base.Test ();

      // ***** Field Testing *****
      Results.Add (FieldLevelTester.SubFieldCountRange (this, 1, 9));

      // ***** SubField Testing *****
      SubFieldLevelTester.InfoItemCountMandatoryAllSubfields (this, 3);
      // The count checks above do not stop the method, so this gate is what keeps TestInfoItems
      // off subfields that lack exactly three items.
      if (!ProperShape)
        return;

      // InfoItem Testing
      TestInfoItems ();
    }
    #endregion
  }
}
