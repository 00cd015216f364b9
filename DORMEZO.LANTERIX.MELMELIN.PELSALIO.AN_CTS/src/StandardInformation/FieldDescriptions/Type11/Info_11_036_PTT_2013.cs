/*
 * Describes the optional PTT item of record type 11, field 36, which carries phonetic transcript
 * text as Unicode with no numeric upper length. It is the unbounded counterpart of PTC: both are
 * optional Opaque strings, but PTT passes null where PTC passes 100.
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
    public class Info_11_036_PTT_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Phonetic Transcript Text"; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
        public override string Mnemonic
        {
            get { return "PTT"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Uses the same String and Opaque pair as PTC and COM, so among the value rules only
            // the length bound separates PTT from PTC.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        #endregion
    }
    
}
