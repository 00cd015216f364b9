/*
 * Describes two fields that both report field number 997 with a record type fixed at construction.
 * SRN is mandatory and takes a value from 1 to 255 in one to three digits. RSP is optional and
 * takes a value from 1 to 99 in one or two digits. The aliases at the top of the namespace bind
 * CharacterConstraints and ValueConstraints to the classes themselves. This is needed because the
 * imported namespaces carry the same names as those classes.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    using CharacterConstraints = global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;
    /// <summary>
    ///   SRN – Source Representation Number
    /// </summary>
    public class Info_XX_997_SRN_2011 : ValueDescriptions
    {
        /// <summary>
        /// Stays 0 under the parameterless constructor. The other constructor sets it once, and
        /// RecordType reads it back.
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_997_SRN_2011()
        {
        }

        public Info_XX_997_SRN_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three digits are needed for the bound 255. A value such as 256 fits the
                // character format but fails the range test.
                return new CharacterConstraints( 1, 3, new Numeric( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The lower bound of 1 rules out 0, matching the PositiveInteger value type.
                return new ValueConstraints( eValueType.PositiveInteger, new InclusiveRange( "1", "255", false, false ) );
            }
        }

        public override string Mnemonic
        {
            get { return "SRN"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Source Representation Number"; }
        }

        public override uint FieldNumber
        {
            get { return 997; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }

    /// <summary>
    ///   RSP – Reference Segment Position
    /// </summary>
    public class Info_XX_997_RSP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Kept separately from SRN's, so each description carries its own record type.
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_997_RSP_2011()
        {
        }

        public Info_XX_997_RSP_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two digits cover 1 to 99 exactly, so here the character format and the range
                // agree on the largest value.
                return new CharacterConstraints( 1, 2, new Numeric( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.PositiveInteger, new InclusiveRange( "1", "99", false, false ) );
            }
        }

        public override string Mnemonic
        {
            get { return "RSP"; }
        }

        public override eCondition CondCode
        {
            // Optional, unlike the mandatory SRN above.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Reference Segment Position"; }
        }

        public override uint FieldNumber
        {
            get { return 997; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
