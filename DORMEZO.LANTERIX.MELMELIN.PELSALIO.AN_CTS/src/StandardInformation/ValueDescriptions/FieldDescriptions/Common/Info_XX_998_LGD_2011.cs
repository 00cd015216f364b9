/*
 * Describes a longitude degree entry: a decimal written with digits, '.' and '-', checked against
 * the inclusive range -180.0 to 180.0, with a Dependent condition. The record type is passed to
 * the constructor and stored privately for RecordType, and the field number is fixed at 998. Its
 * format and constraints differ from the latitude degree entry only in the bounds and in the 10
 * passed to the character constraints instead of 9.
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
    /// CTS Section 8.1.3.7: Longitude Degree Value
    /// </summary>
    public class Info_XX_998_LGD_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_LGD_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_LGD_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Written only by the record-type constructor. It is 0 after the empty constructor, and
        /// RecordType then returns 0.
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
                // '-' is listed so that western longitudes such as -73.5 pass the character check.
                return new CharConstraints.CharacterConstraints(1, 10, new CharTypes.NumericSpecial(new byte[] { (byte)'.', (byte)'-' }));
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same false, false flags as the latitude and elevation ranges. For
                // example, -73.5 is inside and -181 is outside.
                return new ValConstraints.ValueConstraints(Enums.eValueType.Decimal, new ValTests.InclusiveRange("-180.0", "180.0", false, false));
            }
        }

        public override string Mnemonic { get { return "LGD"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Longitude Degree Value"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
