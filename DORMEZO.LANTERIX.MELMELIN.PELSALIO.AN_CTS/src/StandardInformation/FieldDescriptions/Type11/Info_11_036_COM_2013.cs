/*
 * Describes the optional COM item of record type 11, field 36, one of four descriptions in that
 * field alongside LNG, PTC and PTT. It differs from the field 33 COM description in its condition,
 * Optional instead of Dependent, and in its content description text.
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
    public class Info_11_036_COM_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Null in the second position leaves the length without a numeric upper bound, as in
            // PTT, while PTC caps its length at 100.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Segment Content Comments"; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
        public override string Mnemonic
        {
            get { return "COM"; }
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
