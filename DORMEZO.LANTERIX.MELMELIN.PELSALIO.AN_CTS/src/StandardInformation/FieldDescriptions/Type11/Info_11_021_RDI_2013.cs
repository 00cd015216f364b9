/*
 * Describes the redaction indicator of record 11, field 21 as a single numeric character whose
 * value must be one of a fixed list of codes. CharFormat limits the text to exactly one digit,
 * with minimum and maximum both 1, and ValueConstraints tests the value against the list held in a
 * List of strings. The System.Collections.Generic import is needed only for that List. Like the
 * other field 21 entries, it is told apart by its mnemonic, since record type and field number are
 * the same.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{

    /// <summary>
    /// Redaction indicator of field 11.021. It is the only Mandatory entry among the three
    /// descriptions that share this field number.
    /// </summary>
    public class Info_11_021_RDI_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // With 1 as both bounds the value is exactly one digit, so text such as "01" is too
            // long for this format even though its number, one, matches a listed code.
            get { return new CharacterConstraints(1, 1U, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // The list and its ValueConstraints are rebuilt on every read of this property, so
            // changing the codes means editing the array literal here.
            get
            {
                // Accepts only "0", "1" or "2", matching the single-digit length limit above. A
                // new code of ten or more would need both this list and the length changed.
                return new ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new ValueTests.MemberOf(
                                                                                                                                      new List<string>(new string[] { "0","1","2"}),
                                                                                                                                      false));
            }
        }

        public override string Mnemonic
        {
            // RDI distinguishes this entry from RDA and COM, which return the same record type 11
            // and field number 21.
            get { return "RDI"; }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Mandatory, where RDA is Dependent and COM is Optional, so this is the one field 21
            // subfield whose condition code does not allow it to be left out.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Redaction Indicator"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 21; }
        }
    }
}
