/*
 * Describes the optional LNG item of record type 11, field 36: a transcript language written as
 * exactly three letters. The extra using directive for the Tables namespace brings in ISO_639_3,
 * whose ListOfAlpha3 supplies the allowed values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_036_LNG_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Both bounds are 3, so a two-letter code such as en fails the character format
            // whatever the table holds.
            get { return new CharacterConstraints(3, 3, new Alphabetic()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Transcript Language"; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
        public override string Mnemonic
        {
            get { return "LNG"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Accepts only strings found in ISO_639_3.ListOfAlpha3, the three-letter codes of the
            // ISO 639-3 language standard, for example eng.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(ISO_639_3.ListOfAlpha3, true, false)); }
        }

        #endregion

    }

}
