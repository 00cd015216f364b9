/*
 * Describes field 179 of record type 9, mnemonic DTX, as a mandatory free-text value. It overrides
 * the ValueDescriptions properties with constants and newly built constraint objects. Nothing is
 * stored, so every read recomputes the same answer.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_179_DTX_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the same Unicode character type as field 178, but with an upper bound of
                // 1000 instead of 100.
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the Opaque test rather than the range, list or table tests that the coded
                // and numeric fields of this record use.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "DTX";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, whereas the neighbouring field 178 is optional.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Other Feature Sets - Contact Information";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 179;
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
