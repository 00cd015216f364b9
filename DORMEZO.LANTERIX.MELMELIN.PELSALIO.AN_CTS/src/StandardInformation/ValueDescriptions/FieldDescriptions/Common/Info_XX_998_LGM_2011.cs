/*
 * Describes a longitude minute entry: a decimal of digits and '.', checked against an inclusive
 * range from 0.0 to 60.0, with a Dependent condition. The seconds entry uses the same format and
 * constraints and differs only in its mnemonic and description. The record type comes from the
 * constructor into a private field returned by RecordType, and the field number is fixed at 998.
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
    /// CTS Section 8.1.3.8: Longitude Minute Value
    /// </summary>
    public class Info_XX_998_LGM_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_LGM_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_LGM_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Only the record-type constructor assigns this. It stays 0 after the empty constructor.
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
                // Only '.' is listed, not '-', so a negative minute value such as -5 fails the
                // character check.
                return new CharConstraints.CharacterConstraints(1, 8, new CharTypes.NumericSpecial(new byte[] { (byte)'.' }));
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The last flag is true here, whereas the degree and elevation ranges pass false
                // for both flags.
                return new ValConstraints.ValueConstraints(Enums.eValueType.Decimal, new ValTests.InclusiveRange("0.0", "60.0", false, true));
            }
        }

        public override string Mnemonic { get { return "LGM"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Longitude Minute Value"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
