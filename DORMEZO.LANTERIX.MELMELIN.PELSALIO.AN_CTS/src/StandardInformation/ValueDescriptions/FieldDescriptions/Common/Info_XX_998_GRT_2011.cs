/*
 * Describes a free-text geographic reference entry: Unicode characters, a String value type and an
 * Opaque value test, marked Optional. It has the widest character allowance of these entries, with
 * 150 passed as the second number. The record type comes through the constructor into a private
 * field that RecordType reports, and the field number is fixed at 998.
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
    /// CTS Section 8.1.3.6: Geographic Reference Text
    /// </summary>
    public class Info_XX_998_GRT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_GRT_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_GRT_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Set only by the record-type constructor. When the empty constructor is used it is 0, and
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
                // Passes 1 and 150 with a Unicode character type, whereas the other entries use
                // Numeric, NumericSpecial or Alphanumeric.
                return new CharConstraints.CharacterConstraints(1, 150, new CharTypes.Unicode());
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Each read builds a new constraints object, so a caller that changes one does not
                // affect the next read.
                return new ValConstraints.ValueConstraints(Enums.eValueType.String, new ValTests.Opaque());
            }
        }

        public override string Mnemonic { get { return "GRT"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Optional; } }
        public override string ContentDescription { get { return "Geographic Reference Text"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
