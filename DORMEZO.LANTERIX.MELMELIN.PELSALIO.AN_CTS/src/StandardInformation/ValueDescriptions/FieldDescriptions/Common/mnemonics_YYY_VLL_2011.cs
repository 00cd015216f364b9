/*
 * Describes the mandatory VLL field, field number 7, in text and binary forms. Both forms share
 * the mnemonic, condition, field number and constructor-supplied record type. The text form
 * permits two to five numeric characters with values from 10 to 99999. The binary subclass narrows
 * this to exactly two binary characters and a maximum of 65535. Each constraint property builds
 * new objects on every read, so changing one returned object has no effect on later reads.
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
    ///   VLL – Vertical Line Length
    /// </summary>
    public class Info_XX_007_VLL_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_007_VLL_2011()
        {
        }

        public Info_XX_007_VLL_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The minimum value 10 needs two digits and the maximum 99999 needs five, so the
                // length bounds follow from the range.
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
            get { return "VLL"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Vertical Line Length"; }
        }

        public override uint FieldNumber
        {
            get { return 7; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }

    public class Info_XX_007_VLL_2011_Binary : Info_XX_007_VLL_2011
    {
        public Info_XX_007_VLL_2011_Binary()
        {
        }

        /// <summary>
        /// Passes the record type up without change. All other properties except the two overrides
        /// below come from the base.
        /// </summary>
        public Info_XX_007_VLL_2011_Binary( uint recordType ) : base( recordType )
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // A 2-byte binary value tops out at 65535, so a height of 70000 is representable
                // in text but fails here.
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
