/*
 * Describes a UTM northing entry: a digits-only non-negative integer with an Opaque value test, so
 * this description enforces no numeric range. It matches the easting description except for the 1
 * and 8 passed to the character constraints in place of 1 and 6. The record type is taken from the
 * constructor and kept privately, the field number is fixed at 998, and the condition is
 * Dependent.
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
    /// CTS Section 8.1.3.5: Geographic Coordinate Universal Transverse Mercator Northing
    /// </summary>
    public class Info_XX_998_GCN_2011 : ValueDescriptions
    {
        /// <summary>
        /// Create empty structure for XML Serialization
        /// Values will be set later
        /// </summary>
        public Info_XX_998_GCN_2011() { }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="recordType">CTS record type number</param>
        public Info_XX_998_GCN_2011(uint recordType) { RecType = recordType; }

        /// <summary>
        /// Only the record-type constructor sets this. It stays 0 otherwise, and RecordType returns
        /// that 0.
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
                // Numeric only, so a sign or decimal point is rejected, which fits the
                // non-negative integer type.
                return new CharConstraints.CharacterConstraints(1, 8, new CharTypes.Numeric());
            }
        }

        public override ValConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // A new constraints object is built on every read, so changes to a returned object
                // do not carry over to the next read.
                return new ValConstraints.ValueConstraints(Enums.eValueType.NonNegativeInteger, new ValTests.Opaque());
            }
        }

        public override string Mnemonic { get { return "GCN"; } }
        public override Enums.eCondition CondCode { get { return Enums.eCondition.Dependent; } }
        public override string ContentDescription { get { return "Geographic Coordinate Universal Transverse Mercator Northing"; } }
        public override uint FieldNumber { get { return 998; } }
        public override uint RecordType { get { return RecType; } }
    }
}
