/*
 * Adapts the shared Common.Info_XX_YYY_ICDR_2013 description to record type 22. It overrides only
 * the record number, the field number 5 and the condition, which it sets to Dependent. The
 * constraints, mnemonic and label come from the Common base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    public class Info_22_005_ICDR_2013 : Common.Info_XX_YYY_ICDR_2013
    {
        public override uint RecordType
        {
            get
            {
                return 22;
            }
        }
        public override uint FieldNumber
        {
            get
            {
                // Field 5 of record 22.
                return 5;
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // Dependent replaces whatever condition the Common base returns, so a later change
                // to the base condition does not reach this field.
                return eCondition.Dependent;
            }
        }
    }
}
