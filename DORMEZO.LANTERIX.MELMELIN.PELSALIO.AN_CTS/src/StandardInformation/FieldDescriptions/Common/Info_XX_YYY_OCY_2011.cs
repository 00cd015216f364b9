/*
 * Describes a mandatory one-letter field with mnemonic OCY whose allowed values come from a shared
 * table rather than an inline list. The using static directive lets AnsiPelsalioTables2011 be
 * named without the AnsiPelsalioTableListing prefix. Record type and field number come from the
 * two-argument constructor.
 */
using System;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// This class contains all of the information for the OCY field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_YYY_OCY_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        [XmlIgnore]
        private uint FieldNum { get; set; }

        /// <summary>
        /// Leaves RecType and FieldNum at 0, so RecordType and FieldNumber report 0 for an instance
        /// made this way.
        /// </summary>
        public Info_XX_YYY_OCY_2011()
            : base()
        {
        }

        public Info_XX_YYY_OCY_2011(uint recordType, uint fieldNum)
        {
            this.RecType = recordType;
            this.FieldNum = fieldNum;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Single Alphabetic character. The table's entries are not listed in this class,
                // and any entry longer than one letter would conflict with this format.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }


        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike the inline MemberOf list in the OCT description, this test reads
                // TableOcclusionOpacity. Editing that table therefore changes the accepted values
                // here without touching this class.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableOcclusionOpacity, true, true));
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "OCY";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Occlusion Opacity"; }
        }

        public override uint FieldNumber
        {
            get { return this.FieldNum; }
        }
        public override uint RecordType
        {
            get { return this.RecType; }
        }
    }

}
