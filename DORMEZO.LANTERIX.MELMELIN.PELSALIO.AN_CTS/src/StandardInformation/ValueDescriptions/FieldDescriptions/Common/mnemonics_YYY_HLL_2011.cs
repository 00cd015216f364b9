/*
 * Describes the mandatory HLL field, field number 6, in a text form and a binary form. The text
 * form allows two to five numeric characters and a value from 10 to 99999. The binary subclass
 * inherits the mnemonic, condition, field number and record type. It replaces only the format,
 * with exactly two binary characters, and lowers the upper bound to 65535. The record type comes
 * from the constructor, or is 0 from the parameterless one.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    ///   HLL – Horizontal Line Length
    /// </summary>
    public class Info_XX_006_HLL_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_006_HLL_2011()
        {
        }

        public Info_XX_006_HLL_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two to five digits match the range below: 10 is the smallest two-digit value and
                // 99999 the largest five-digit one.
                return new CharacterConstraints( 2, 5, new Numeric( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.NonNegativeInteger, new InclusiveRange( "10", "99999", false, false ) );
            }
        }

        public override string Mnemonic
        {
            get { return "HLL"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Horizontal Line Length"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }

    public class Info_XX_006_HLL_2011_Binary : Info_XX_006_HLL_2011
    {
        public Info_XX_006_HLL_2011_Binary()
        {
        }

        /// <summary>
        /// Only forwards the record type. The text class stores it and reports it through
        /// RecordType.
        /// </summary>
        public Info_XX_006_HLL_2011_Binary( uint recordType ) : base( recordType )
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two bytes can hold at most 65535, which is why the binary range below stops
                // there instead of at 99999.
                return new CharacterConstraints( 2, 2, new Binary( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.NonNegativeInteger, new InclusiveRange( "10", "65535", false, false ) );
            }
        }
    }
}
