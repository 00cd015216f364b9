using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_005_STC_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.5.1 Type-11 Record, STC (Source Organization Type Code), Category 6, C = M, Requirement AN-67-1
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A single letter, so only one-letter codes like those listed below can satisfy
                // both rules.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The list is rebuilt on every read of this property, so each caller gets its own
                // constraint object.
                List<string> exclusiveSet = new List<string>();
                exclusiveSet.Add("U");   // Unspecified
                exclusiveSet.Add("P");	 // Police Organization
                exclusiveSet.Add("I");   // Intelligence Organization
                exclusiveSet.Add("G");	 // Government Organization
                exclusiveSet.Add("O");   // Other

                // The accepted codes are exactly U, P, I, G and O. Any other letter meets the
                // length rule but fails here.
                IValueTest test = new MemberOf(exclusiveSet, false);
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"STC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // The organization type is required, while the name and point of contact in the
                // same field are optional.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Source Organization Type Code";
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
                // SON and POC report the same record type and field number, so the mnemonic is
                // what tells these three apart.
                return 5;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
