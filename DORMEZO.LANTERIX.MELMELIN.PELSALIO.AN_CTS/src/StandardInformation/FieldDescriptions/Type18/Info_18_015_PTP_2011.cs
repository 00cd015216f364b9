/*
 * Declares the mandatory Type-18 field 15 entry with mnemonic PTP, a one-digit value restricted to
 * a two-item list. Field 15 of record type 18 is also claimed by the DPC, PRF, RES and SUP
 * descriptions, with the mnemonic separating them; unlike RES, which checks against a table, PTP
 * checks against an inline list.
 */
using System.Collections.Generic;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Info_18_015_PTP_2011 Class. Provides value description information for the Profile Type (PTP), Type-18, Field-15 field.
    /// </summary>
    public class Info_18_015_PTP_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Bounds 1 and 1 with Numeric characters, enough for the single digits "0" and "1"
            // allowed below.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // Mandatory, while the RES, DPC and SUP entries sharing field 15 return Optional.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Profile Type"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 15; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PTP"; }
        }

        /// <summary>
        /// RecordType
        /// </summary>
        public override uint RecordType
        {
            get { return 18; }
        }

        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // Declared Integer while the allowed members are given as the strings "0" and "1", and
            // MemberOf receives the list and the false flag as they are. A value of "1" fits both
            // the one-digit format and the list, while "2" meets the format but not the list.
            get { return new ValueConstraints(eValueType.Integer, new MemberOf(new List<string> { "0", "1" }, false)); }
        }
    }
}
