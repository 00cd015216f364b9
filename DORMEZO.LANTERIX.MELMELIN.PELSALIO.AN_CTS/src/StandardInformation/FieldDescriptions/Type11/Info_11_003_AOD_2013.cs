using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_11_003_AOD_2013 : ValueDescriptions
    {

        #region Properties

        // 7.11.3 Type-11 Record, AOD (Audio Object Descriptor Code), Category 6, C = M

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one digit, so only table entries 0 to 9 can pass both this rule and the
                // table test.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Typed as uint to match the NonNegativeInteger value type on the next line. The
                // entries come from the 2013 audio object descriptor table.
                IValueTest values = new MemberOfTable<uint>(AnsiPelsalioTables2013.TableAudioObjectDescriptor, true, true);
                return new ValueConstraints(eValueType.NonNegativeInteger, values);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return @"AOD";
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
                return @"Audio Object Descriptor Code";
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
                // Field 3 holds this single item, unlike fields 5, 6 and 7, which several classes
                // in this record share.
                return 3;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
