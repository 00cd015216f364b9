/*
 * Describes one elevation entry for validation: a decimal value written with digits plus '.' and
 * '-', checked against the inclusive range -422 to 8848. The record type comes from the
 * constructor and is kept in a private field, while the field number is fixed at 998. Subclasses
 * that reuse these rules for a specific record override FieldNumber and RecordType. The format and
 * constraint getters build a new object on every read.
 */
using System;
using Enums = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using ValConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using ValTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using CharConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using CharTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    /// CTS Section 8.1.3.1: Elevation
    /// </summary>
    public class Info_XX_998_ELE_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_ELE_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_ELE_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Only the record-type constructor writes this. After the empty constructor it stays 0,
        /// and RecordType then reports 0.
        /// </summary>
        private uint _RecType;

        [XmlIgnore]
        private uint RecType
        {
            get { return _RecType;}
            set { _RecType = value; }
        }

        public override CharConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Both '.' and '-' are listed, so negative and fractional values such as -12.5 are
                // not rejected for their characters.
                return new CharConstraints.CharacterConstraints(1, 8, new CharTypes.NumericSpecial(new byte[] { (byte)'.', (byte)'-' }));
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The bounds are passed as strings. For example, -12.5 lies inside them, while
                // -500 and 9000 fall outside.
                return new ValConstraints.ValueConstraints(Enums.eValueType.Decimal, new ValTests.InclusiveRange("-422", "8848", false, false));
            }
        }

        public override string Mnemonic { get { return "ELE"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Optional; } }
        public override string ContentDescription { get { return "Elevation"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
