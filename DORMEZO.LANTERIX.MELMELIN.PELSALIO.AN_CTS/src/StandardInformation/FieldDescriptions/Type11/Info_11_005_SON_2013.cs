using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_005_SON_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.5.2 Type-11 Record, SON (Source Organization Name), Category 6, C = O, Requirement AN-67-2
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to 400 Unicode characters. A present name cannot be empty, and 401
                // characters fails.
                return new CharacterConstraints(1, 400, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses an Opaque test rather than a list of permitted values like the one STC has.
                IValueTest test = new Opaque();
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"SON";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, whereas STC in the same field is Mandatory.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Source Organization Name";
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
                // Shares field 5 with STC and POC. The SON mnemonic is what distinguishes it.
                return 5;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
