/*
 * Describes a latitude degree entry: a decimal written with digits, '.' and '-', checked against
 * the inclusive range -90.0 to 90.0, marked Dependent. It mirrors the longitude degree entry
 * except for the narrower bounds and the 9 passed to the character constraints instead of 10. The
 * record type is supplied through the constructor and kept in a private field that RecordType
 * returns, while the field number is fixed at 998.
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
    /// CTS Section 8.1.3.10: Lattitude Degree Value
    /// </summary>
    public class Info_XX_998_LTD_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_LTD_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_LTD_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Only the record-type constructor writes this. After the empty constructor it is 0, and
        /// RecordType reports 0.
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
                // '-' is listed so that southern latitudes such as -33.9 are accepted by the
                // character check.
                return new CharConstraints.CharacterConstraints(1, 9, new CharTypes.NumericSpecial(new byte[] { (byte)'.', (byte)'-' }));
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // For example, -33.9 lies inside the bounds, while 91 and -90.5 lie outside.
                return new ValConstraints.ValueConstraints(Enums.eValueType.Decimal, new ValTests.InclusiveRange("-90.0", "90.0", false, false));
            }
        }

        public override string Mnemonic { get { return "LTD"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Lattitude Degree Value"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
