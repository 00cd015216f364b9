/*
 * Describes the optional PTC item of record type 11, field 36, naming the phonetic transcript
 * convention as free Unicode text. Its character format, condition and value constraint match the
 * SCT description of field 32, and it differs only in field number, mnemonic and content
 * description.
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
    public class Info_11_036_PTC_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // The upper bound of 100 sets this apart from PTT in the same field, whose upper bound
            // is null.
            get { return new CharacterConstraints(1, 100, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Phonetic Transcript Convention"; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
        public override string Mnemonic
        {
            get { return "PTC"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        #endregion
    }

}
