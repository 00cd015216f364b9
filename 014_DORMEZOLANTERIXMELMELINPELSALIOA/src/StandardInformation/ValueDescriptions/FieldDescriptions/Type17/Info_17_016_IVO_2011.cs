using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// IVO - Vertical Orientation Code
    /// </summary>
    public class Info_17_016_IVO_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // One digit only; 0, 1 and 2 are the whole accepted set.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Same range as IHO. Going past 9 would also require widening CharFormat, since one
            // digit cannot hold 10.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
        }

        public override string Mnemonic
        {
            get { return "IVO"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Vertical Orientation Code"; }
        }

        public override uint FieldNumber
        {
            // Shares field 16 with IHO and IST, so a lookup keyed only by record and field number
            // cannot separate them.
            get { return 16; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
