/*
 * Fixes the rules for the quality measure part of field 9.012 in record type 9: a one- or
 * two-digit numeric form, a dependent condition, and a value range of 0 to 63. Every property is a
 * read-only getter that returns a constant or builds a new constraint object on each read, so the
 * class holds no state and its members can be read in any order. The character format and the
 * value range work together: the length limits what may be written, and the range limits what it
 * means.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes the third subfield of 9.012, the quality measure. It is conditional and takes one
    /// or two digits.
    /// </summary>
    public class Info_09_012_MRC3_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // One or two digits, so "63" fits while "063" fails on length.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Dependent rather than Mandatory, unlike the index number and the x, y and theta
                // subfields of 9.012.
                return eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get {
                return "\"quality measure\"";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 12;
            }
        }

        public override string Mnemonic
        {
            get {
                // The quote characters are part of the returned string, so a match on this
                // mnemonic must include them.
                return "\"MRC3\"";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }



        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                // Only 0 to 63 inclusive pass, so "64" fails here even though it fits the length.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger, new InclusiveRange("0", "63", false, false));
            }
        }

    }
}
