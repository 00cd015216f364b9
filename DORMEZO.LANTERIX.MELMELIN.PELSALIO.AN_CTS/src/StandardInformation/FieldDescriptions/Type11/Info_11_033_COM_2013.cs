/*
 * Describes the COM item of record type 11, field 33: free Unicode text whose presence is marked
 * Dependent rather than Mandatory or Optional. Field 33 also carries the QAP and SIL descriptions,
 * so this one is told apart from them by its mnemonic.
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
    public class Info_11_033_COM_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // Passes null as the second argument, where the bounded descriptions here pass a
            // number such as 100, so no numeric upper bound is given to the character format.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Comment"; }
        }
        public override uint FieldNumber
        {
            get { return 33; }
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
