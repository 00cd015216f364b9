/*
 * Describes a UTM zone entry held as an alphanumeric string and passed to a Complex value test
 * instead of a numeric range. The constructor that takes a record type stores it in a private
 * field reported by RecordType. The field number is fixed at 998, and the entry is Optional.
 * Format and constraint objects are created anew on each read, so changing one returned instance
 * does not affect later reads.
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
    /// CTS Section 8.1.3.3: Geographic Coordinate Universal Transverse Mercator Zone
    /// </summary>
    public class Info_XX_998_GCM_2011 : ValueDescriptions { 

        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_GCM_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_GCM_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Written only by the record-type constructor. It is 0 when the empty constructor is used.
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
                // Passes 2 and 3 with an alphanumeric character type, so letters are accepted
                // here, unlike the numeric easting and northing entries.
                return new CharConstraints.CharacterConstraints(2, 3, new CharTypes.Alphanumeric());
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Complex is used by no other entry in this group. The others use Opaque or
                // InclusiveRange.
                return new ValConstraints.ValueConstraints(Enums.eValueType.String, new ValTests.Complex());
            }
        }

        public override string Mnemonic { get { return "GCM"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Optional; } }
        public override string ContentDescription { get { return "Geographic Coordinate Universal Transverse Mercator Zone"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
