using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    ///   CSP – Color Space
    /// </summary>
    public class Info_XX_YYY_CSP_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType
        {
            get; set;
        } = 0;

        [XmlIgnore]
        private uint FieldNum
        {
            get; set;
        } = 0;

        /// <summary>
        /// Not serialized. CondCode returns this value, so the caller decides whether the field is
        /// required.
        /// </summary>
        [XmlIgnore]
        private eCondition Cond
        {
            get; set;
        }

        /// <summary>
        /// Cond keeps the enum's zero value here, not the Dependent default that the other
        /// constructor uses.
        /// </summary>
        public Info_XX_YYY_CSP_2011()
        {
        }

        /// <summary>
        /// Unless the caller passes a condition, the field is treated as Dependent.
        /// </summary>
        public Info_XX_YYY_CSP_2011( uint recordType, uint fieldNum, eCondition cond = eCondition.Dependent )
        {
            RecType = recordType;
            FieldNum = fieldNum;
            Cond = cond;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three or four alphabetic characters. A table entry of a different length fails
                // the length check before the table lookup.
                return new CharacterConstraints( 3, 4, new Alphabetic( ) );
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be one of the entries in the color space table.
                return new ValueConstraints( eValueType.String, new MemberOfTable<string>( AnsiPelsalioTables2011.TableColorSpaces, true, true ) );
            }
        }

        public override string Mnemonic
        {
            get { return "CSP"; }
        }

        public override eCondition CondCode
        {
            get { return Cond; }
        }

        public override string ContentDescription
        {
            get { return "Color Space"; }
        }

        public override uint FieldNumber
        {
            get { return FieldNum; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
