/*
 * Describes the ORD subfield of field 11.028 for validation, by giving its record and field
 * numbers, its mnemonic, its condition code, an exactly 8-digit numeric character format and a
 * Complex value test. The character format and the value test are returned as separate constraint
 * objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    /// <summary>
    /// Describes subfield ORD of field 11.028, a required original recording date.
    /// </summary>
    public class Info_11_028_ORD_2013 : ValueDescriptions
  {
    /// <summary>
    /// Record type 11 and field 28 are shared by every 11.028 subfield class here, so the mnemonic
    /// is what tells ORD apart from SRT, END, TDT and the others.
    /// </summary>
    public override uint RecordType { get { return 11; } }
    public override uint FieldNumber { get { return 28; } }
    public override string ContentDescription { get { return "Original Recording Date"; } }
    public override string Mnemonic { get { return "ORD"; } }
    public override eCondition CondCode { get { return eCondition.Optional; } } // REQUIRED

    // 1 1 -------------------------------- BEGIN -----------------

    public override CharacterConstraints CharFormat
    {
      // The width is fixed at 8 digits, the same as the example value, so a 7-digit or 9-digit
      // date fails this check.
      get
      {
        // 20120413
        return new CharacterConstraints(8, 8, new Numeric());
      }
    }

    // 1 2 -------------------------------- BEGIN -----------------

    public override ValueConstraints ValueConstraints
    {
      get
      {
        // Checked as Complex rather than as a number, so no range limits the digits here.
        return new ValueConstraints(eValueType.String, new Complex());
      }
    }
  }
}
