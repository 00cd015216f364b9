using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_10_044_ITX_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three to eleven alphabetic characters. The accepted words themselves come from
                // the 2011 image transform table below.
                return new CharacterConstraints(3, 11, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The 2013 subclass overrides only this table reference.
                IValueTest values = new MemberOfTable<string>(AnsiPelsalioTables2011.TableImageTransformValues, true, true);
                return new ValueConstraints(eValueType.String, values);
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ITX";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Marked Optional, unlike TC1 of the same record type.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Image Transform";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 44, the one after the tattoo colour field 43.
                return 44;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
