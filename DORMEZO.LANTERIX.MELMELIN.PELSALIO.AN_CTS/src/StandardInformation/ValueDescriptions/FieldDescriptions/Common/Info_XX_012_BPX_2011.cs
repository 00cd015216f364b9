/*
 * Describes field 12, a dependent positive integer of one or two digits limited to the range 8
 * through 99, for whatever record type the constructor receives. Both checks apply: CharFormat
 * bounds the text length and ValueConstraints bounds the value. The parameterless constructor
 * leaves the record type at zero.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    public class Info_XX_012_BPX_2011 : ValueDescriptions
    {
        uint recType;
        [XmlIgnore()]
        private uint RecType { get { return recType; } set { recType = value; } }

        public Info_XX_012_BPX_2011() { }
        /// <summary>
        /// Stores the record type that RecordType reports. Field number needs no argument because
        /// it is fixed at 12.
        /// </summary>
        public Info_XX_012_BPX_2011(uint recordType) { RecType = recordType; }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // One or two numeric characters. The range's upper end, 99, is also the largest
            // two-digit value, so the length rule and the range agree at the top.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(1, 2, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Bounds are passed as strings. Under them, 8 and 99 pass, 7 fails the range despite a
            // valid length, and 100 fails on length.
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("8", "99", false, false)); }
        }

        public override string Mnemonic
        {
            get { return "BPX"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Bits Per Pixel"; }
        }

        public override uint FieldNumber
        {
            get { return 12; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
