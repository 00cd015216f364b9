/*
 * Describes a longitude second entry: a decimal of digits and '.', checked against the range 0.0
 * to 60.0, with a Dependent condition. Apart from its mnemonic and description it is built exactly
 * like the minute entry. Because each class builds its own objects, a change to one is not picked
 * up by the other. The record type is taken from the constructor and held privately for
 * RecordType, and the field number is fixed at 998.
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
    /// CTS Section 8.1.3.9: Longitude Second Value
    /// </summary>
    public class Info_XX_998_LGS_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_LGS_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_LGS_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Set only by the record-type constructor. It remains 0 after the empty constructor.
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
                // No '-' is listed, so signed second values are rejected for their characters,
                // while a value like 12.75 passes.
                return new CharConstraints.CharacterConstraints(1, 8, new CharTypes.NumericSpecial(new byte[] { (byte)'.' }));
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same bounds and flags as the minute entry. For example, 59.9 is inside
                // the range and 61 is outside.
                return new ValConstraints.ValueConstraints(Enums.eValueType.Decimal, new ValTests.InclusiveRange("0.0", "60.0", false, true));
            }
        }

        public override string Mnemonic { get { return "LGS"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Longitude Second Value"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
