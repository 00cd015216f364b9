/*
 * Describes the one-digit DNA records availability code in record type 12, field 6. CharFormat and
 * ValueConstraints state two separate rules, a length and character rule and a member list, and
 * each getter builds a new object on every read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Optional DNA records availability code, exactly one digit long.
    /// </summary>
    public class Info_12_006_DRAC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Both bounds are 1, so an empty value or a two-digit value such as "12" fails the length
        /// rule.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }
        /// <summary>
        /// The digits 0 and 3 through 9 pass the one-digit numeric rule but are not among the
        /// members "1" and "2".
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is a positive integer, but the allowed members are still given as
                // strings.
                return new ValueConstraints(
                    eValueType.PositiveInteger,
                    new MemberOf(
                        new List<string>() { "1", "2" },
                        false
                    )
                );
            }
        }
        /// <summary>
        /// The field 6 classes share record and field numbers, so this mnemonic is what separates
        /// DRAC from them.
        /// </summary>
        public override string Mnemonic { get { return "DRAC"; } }
        public override eCondition CondCode
        {
            // Optional, unlike the Mandatory status code that shares this field number.
            get { return eCondition.Optional; }
        }
        public override string ContentDescription { get { return "Subject - DNA Records Availability Code"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
