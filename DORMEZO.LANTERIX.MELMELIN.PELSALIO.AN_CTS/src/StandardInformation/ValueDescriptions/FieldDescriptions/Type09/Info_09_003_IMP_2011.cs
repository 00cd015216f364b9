/*
 * Describes field 3 of record type 9 as data that other code reads through the overridden
 * properties. The value must pass a numeric character check and must also be found in the
 * impression-type table of the 2011 listing. Each getter builds and returns a new object or a
 * constant on every read. Nothing is cached between reads, so the properties can be read in any
 * order and as often as needed.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>
    /// Declares no fields and no constructor, so every instance gives the same answers.
    /// </summary>
    public class Info_09_003_IMP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Pairs the bounds 1 and 2 with the Numeric class: "3" or "12" fit, while "123" is too
            // long and "A" is not numeric.
            get { return new CharacterConstraints.CharacterConstraints(1, 2, new Numeric()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Membership is tested against TableFrictionRidgeImpressionTypes. Allowed codes
            // therefore change by editing that table, not this class.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypes, true, true)); }
        }


        public override string Mnemonic { get { return ("IMP"); } }
        /// <summary>
        /// Mandatory here, as for fields 4, 7 and 10 in this folder.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition CondCode { get { return DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return ("Impression Type"); } }

        /// <summary>
        /// Field 3 together with record type 9 places this description in the record.
        /// </summary>
        public override uint FieldNumber { get { return 3; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
