/*
 * Describes the optional UTE field, field number 998, for a record type fixed at construction. Its
 * character format allows exactly fifteen characters from a numeric set widened by the one byte
 * listed in the array. Its value test is a Complex check on a string rather than a numeric range.
 * Unlike the other descriptions here, it reports that leading zeros are allowed.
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
    ///   UTE – Universal Time Entry
    /// </summary>
    public class Info_XX_998_UTE_2011 : ValueDescriptions
    {
        /// <summary>
        /// Stays 0 when the parameterless constructor is used. The other constructor sets it once.
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        public Info_XX_998_UTE_2011()
        {
        }

        public Info_XX_998_UTE_2011( uint recordType )
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Passing 15 as both numbers fixes the length rather than allowing a range. The
                // byte array names the only character added beyond the numeric set.
                return new CharacterConstraints( 15, 15, new NumericSpecial(
                                                             new byte[] {0x5a} ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints( eValueType.String, new Complex( ) );
            }
        }

        public override string Mnemonic
        {
            get { return "UTE"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Universal Time Entry"; }
        }

        public override uint FieldNumber
        {
            get { return 998; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        /// <summary>
        /// Overridden to true here, while the other descriptions in this document keep the base
        /// value.
        /// </summary>
        public override bool AllowLeadingZeros
        {
            get { return true; }
        }
    }
}
