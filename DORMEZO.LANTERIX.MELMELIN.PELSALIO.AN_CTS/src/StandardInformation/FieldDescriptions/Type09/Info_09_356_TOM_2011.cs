/*
 * Describes optional field 356, mnemonic TOM, of record type 9 as a one- or two-digit code read as
 * a non-negative integer and checked against the 2011 latent-matrix code table. It is the only
 * class in this folder whose value type is not a string, and its table test is typed on uint to
 * match.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_356_TOM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 1 and 2 with the Numeric type, so the largest value the format admits is 99.
            // For example, "7" and "42" fit, while "100" does not.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Code"; }
        }

        public override uint FieldNumber
        {
            get { return 356; }
        }

        public override string Mnemonic
        {
            get { return "TOM"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The generic argument is uint here, paired with NonNegativeInteger, whereas every
            // other table test in this folder uses string. The two true flags are passed as given.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableEfsCodesForTypesOfLatentMatrices, true, true)); }
        }
    }
}
