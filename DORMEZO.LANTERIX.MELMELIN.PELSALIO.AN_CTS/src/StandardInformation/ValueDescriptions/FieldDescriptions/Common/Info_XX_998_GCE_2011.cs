/*
 * Describes a UTM easting entry: a non-negative integer written only in digits, whose value test
 * is Opaque instead of a numeric range. The record type arrives through the constructor into a
 * private field that RecordType returns, while the field number is fixed at 998. The condition
 * code is Dependent rather than Optional. Each format and constraint getter returns a freshly
 * built object.
 */
using Enums = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using ValConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using ValTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using CharConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using CharTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    /// CTS Section 8.1.3.4: Geographic Coordinate Universal Transverse Mercator Easting
    /// </summary>
    public class Info_XX_998_GCE_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_GCE_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_GCE_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Set only by the record-type constructor. The empty constructor leaves it 0, which
        /// RecordType then reports.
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
                // Numeric alone admits no sign or decimal point, which matches the non-negative
                // integer value type below.
                return new CharConstraints.CharacterConstraints(1, 6, new CharTypes.Numeric());
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValConstraints.ValueConstraints(Enums.eValueType.NonNegativeInteger, new ValTests.Opaque());
            }
        }

        public override string Mnemonic { get { return "GCE"; } }
        /// <summary>
        /// Dependent is returned here, unlike the Optional elevation and datum code entries.
        /// </summary>
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Geographic Coordinate Universal Transverse Mercator Easting"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
