/*
 * Describes the LEN field for validation. Each property override reports a fixed mnemonic, the
 * mandatory condition, field number 1 and a record type chosen at construction. The two constraint
 * properties build new objects describing the allowed characters and values. The Binary subclass
 * inherits everything else from the text form and replaces only those two constraint properties:
 * it uses a fixed four-character binary format and a lower bound taken from its own constructor.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    ///   LEN – Logical Record Length
    /// </summary>
    public class Info_XX_001_LEN_2011 : ValueDescriptions
    {
        /// <summary>
        /// Only the record-type constructor sets this. The parameterless constructor leaves it at
        /// 0, so RecordType then reports 0.
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_001_LEN_2011()
        {
        }

        public Info_XX_001_LEN_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Every read returns a new object, so callers never share one instance. The
                // largest allowed value, 99999999, has eight digits, which matches the 8 passed
                // here.
                return new CharacterConstraints( 1, 8, new Numeric( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.PositiveInteger, new InclusiveRange( "1", "99999999", false, false ) );
            }
        }

        public override string Mnemonic
        {
            get { return "LEN"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Logical Record Length"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override uint FieldNumber
        {
            get { return 1; }
        }
    }

    public class Info_XX_001_LEN_2011_Binary : Info_XX_001_LEN_2011
    {
        /// <summary>
        /// Kept as a string and handed unchanged to GreaterThan, so no number is parsed here.
        /// </summary>
        private readonly string _minRecLength;

        public Info_XX_001_LEN_2011_Binary()
        {
        }

        public Info_XX_001_LEN_2011_Binary( uint recType, string minRecLength )
            : base( recType )
        {
            _minRecLength = minRecLength;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Passing 4 twice fixes the length at four binary characters instead of the 1-to-8
                // digit range of the text form.
                return new CharacterConstraints( 4, 4, new Binary( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.PositiveInteger, new GreaterThan( _minRecLength, true ) );
            }
        }
    }
}
