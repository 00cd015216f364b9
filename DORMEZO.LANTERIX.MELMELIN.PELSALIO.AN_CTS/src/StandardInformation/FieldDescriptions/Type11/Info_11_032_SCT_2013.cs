/*
 * Describes an optional string item of record type 11, field 32, under the mnemonic SCT, by
 * returning constant settings from overridden getters. Each getter that returns an object builds a
 * new one on every read, so a caller that changes a returned constraint does not affect the next
 * read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_032_SCT_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Passes 1 and 100 with the Unicode character type; the PTC description in field 36
            // uses the same three arguments.
            get { return new CharacterConstraints(1, 100, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Segment Cell Phone Tower Code"; }
        }
        public override uint FieldNumber
        {
            get { return 32; }
        }
        public override string Mnemonic
        {
            get { return "SCT"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Pairs the String value type with an Opaque test, the same pair used by the COM, PTC
            // and PTT descriptions.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        #endregion
    }



}
