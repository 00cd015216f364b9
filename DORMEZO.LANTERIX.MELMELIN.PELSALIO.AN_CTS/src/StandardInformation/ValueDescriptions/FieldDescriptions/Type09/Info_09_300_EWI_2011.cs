/*
 * Describes the ROI width, mnemonic EWI, under field 300 of record type 9, as a mandatory positive
 * integer. The overridden ValueDescriptions properties return constants or build new constraint
 * objects on each read. There is no shared state and no required call order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_300_EWI_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The limits are given as the strings "1" and "50000" with both flags false, the
                // same arguments the EHI, EHO and EVO descriptions pass.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "50000", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EWI";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, matching EHI. Of the five descriptions shown under field 300, these
                // are the two marked mandatory.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "ROI width";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 300;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        #endregion
    }
}
