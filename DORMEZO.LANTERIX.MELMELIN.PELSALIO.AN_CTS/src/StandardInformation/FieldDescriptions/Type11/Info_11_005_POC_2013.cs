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
    public class Info_11_005_POC_2013 : ValueDescriptions
    {
        #region Properties

        // 7.11.5.3 Type-11 Record, POC (Point of Contact), Category 6, C = O, Requirement AN-67-3
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to 200 Unicode characters, half the limit SON allows. A 201-character
                // contact fails.
                return new CharacterConstraints(1, 200, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Like SON, this uses an Opaque test instead of a list of permitted values.
                IValueTest test = new Opaque();
                return new ValueConstraints(eValueType.String, test);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"POC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, as SON is. STC is the only required item of field 5.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Point of Contact";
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
                // Same record type and field number as STC and SON. The POC mnemonic keeps it
                // distinct.
                return 5;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
