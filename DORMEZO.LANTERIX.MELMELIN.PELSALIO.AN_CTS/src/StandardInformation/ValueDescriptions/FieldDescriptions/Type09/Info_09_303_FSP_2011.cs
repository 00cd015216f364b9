/*
 * Describes the EFS Feature Set Profile entry, mnemonic FSP, field 303 of record type 9, as
 * mandatory. The overridden ValueDescriptions properties return constants or newly built
 * constraint objects, so reads share no state and need no order.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_303_FSP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows one or two numeric characters, the same character format FGP uses.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Paired with String and the Opaque test, so no range or table test is attached
                // here. FGP, by contrast, sends its numeric codes through MemberOfTable.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "FSP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "EFS Feature Set Profile";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // No other description shown here returns 303.
                return 303;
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
