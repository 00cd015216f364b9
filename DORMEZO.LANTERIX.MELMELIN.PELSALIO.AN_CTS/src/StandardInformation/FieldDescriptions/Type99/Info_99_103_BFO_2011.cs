using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99
{
  /// <summary>
  /// Describes record type 99, field 103 (BFO). Every getter builds a new object on each read, so
  /// changing a returned constraint does not alter this description.
  /// </summary>
  public class Info_99_103_BFO_2011 : ValueDescriptions
  {
    public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
    {
      get
      {
        // Both counts are 4, with the nullable one set to the same value, so the field is held to
        // exactly four hexadecimal characters.
        return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(4U, new uint?(4U), (CharacterType) new Hexadecimal());
      }
    }

    public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
    {
      get
      {
        // Kept as Hexadecimal so the value type agrees with the character rule above.
        return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.Hexadecimal, new Opaque());
      }
    }

    public override string Mnemonic
    {
      get
      {
        return "BFO";
      }
    }

    public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
    {
      get
      {
        // Mandatory: the field must be present in every type 99 record checked against this
        // description.
        return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
      }
    }

    public override string ContentDescription
    {
      get
      {
        return "BDB Format Owner";
      }
    }

    public override uint RecordType
    {
      get
      {
        return 99U;
      }
    }

    public override uint FieldNumber
    {
      get
      {
        return 103U;
      }
    }
  }
}
