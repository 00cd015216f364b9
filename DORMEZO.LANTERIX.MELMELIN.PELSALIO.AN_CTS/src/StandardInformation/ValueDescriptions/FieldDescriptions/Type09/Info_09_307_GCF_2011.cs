/*
 * Describes the general class entry, mnemonic GCF, field 307 of record type 9, as a mandatory
 * two-letter code. Its allowed values are taken from TablePatternClassificationCodesGeneral in
 * AnsiPelsalioTables2011. Every overridden property returns a constant or a fresh constraint
 * object.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_307_GCF_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 2 and the characters must be Alphabetic, so a valid code is
                // exactly two letters long.
                return new CharacterConstraints(2, 2, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses MemberOfTable<string> with both flags true, the same shape as the OCF
                // lookup. A value must satisfy the two-letter format above and must also appear in
                // the table.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesGeneral, true, true));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "GCF";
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
                return "general class";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 307;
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
