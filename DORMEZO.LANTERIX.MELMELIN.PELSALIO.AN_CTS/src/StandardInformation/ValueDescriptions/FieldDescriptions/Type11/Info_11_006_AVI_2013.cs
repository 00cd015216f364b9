/*
 * Describes one Type-11 item for the validator: a single alphabetic character whose value must be
 * one of A, N or Q, marked Mandatory. Every getter returns a constant or builds new constraint
 * objects on each read, so the class keeps no state and its properties can be read in any order.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_006_AVI_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.6.1 Type-11 Record, AVI (Assigned Voice Indicator), Category 6, C = M, Requirement AN-66-3
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 1, 1 bounds fix the value at exactly one character, which matches each
                // one-letter entry in the set built below.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The list is rebuilt on every read of ValueConstraints; any letter added here
                // must also fit the one-character alphabetic format above, or no value could pass
                // both checks.
                List<string> exclusiveSet = new List<string>();
                exclusiveSet.Add("A");
                exclusiveSet.Add("N");
                exclusiveSet.Add("Q");

                // The same false flag is passed in the SPC description, so both letter sets are
                // tested alike.
                IValueTest test = new MemberOf(exclusiveSet, false);
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"AVI";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory here, while COM and SPC, which share this record and field number,
                // return Optional.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Assigned Voice Indicator";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // RecordType 11 and FieldNumber 6 are also returned by COM and SPC, so Mnemonic is
                // what tells these three descriptions apart.
                return 6;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
