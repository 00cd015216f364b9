/*
 * Describes the fourth part of field 12 of record type 9 as an optional single letter. The letter
 * must be a member of Table15 in the 2007 table listing. Each getter builds its result on every
 * read, so no state is shared between reads.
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
    public class Info_09_012_MRC4_2007 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One alphabetic character, so two-letter values fail the character check.
            get { return new CharacterConstraints.CharacterConstraints(1, 1, new Alphabetic()); }
        }


        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Uses MemberOfTable<string> with the 2007 listing, where the field 3 description uses
            // MemberOfTable<uint> with the 2011 listing. Allowed letters change by editing
            // Table15.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2007.Table15, true, true)); }
        }


        public override string Mnemonic { get { return ("\"MRC4\""); } }
        /// <summary>
        /// Optional, like the third and fifth parts.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return ("\"minutia type designation\""); } }

        /// <summary>
        /// Field 12 of record type 9.
        /// </summary>
        public override uint FieldNumber { get { return 12; } }
        public override uint RecordType { get { return 9; } }

        #endregion Properties
    }
}
