/*
 * Describes a geodetic datum code entry: an alphanumeric string with an Opaque value test, marked
 * Optional. The record type is given to the constructor and kept in a private field that
 * RecordType returns, while the field number is fixed at 998. Subclasses tied to a specific record
 * override FieldNumber and RecordType and keep the format and value rules.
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
    /// CTS Section 8.1.3.2: Geodetic Datum Code
    /// </summary>
    public class Info_XX_998_GDC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_GDC_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_GDC_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Holds the record type given to the constructor. It remains 0 after the empty
        /// constructor.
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
                // 3 and 6 are passed with an alphanumeric character type, the only character rule
                // for this entry.
                return new CharConstraints.CharacterConstraints(3, 6, new CharTypes.Alphanumeric());
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // The value type here is String, whereas the easting and northing entries pair
                // Opaque with NonNegativeInteger.
                return new ValConstraints.ValueConstraints(Enums.eValueType.String, new ValTests.Opaque());
            }
        }

        public override string Mnemonic { get { return "GDC"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Optional; } }
        public override string ContentDescription { get { return "Geodetic Datum Code"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
