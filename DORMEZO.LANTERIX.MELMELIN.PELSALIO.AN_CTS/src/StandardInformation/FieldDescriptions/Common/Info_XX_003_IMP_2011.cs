/*
 * Describes mandatory field 3, mnemonic IMP, as an integer of one or two digits that must appear
 * in the friction ridge impression type table of AnsiPelsalioTables2011. That table is reached
 * through the static import of AnsiPelsalioTableListing. The record type comes from the
 * constructor and is only reported back through RecordType.
 */
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_003_IMP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Parameterless construction leaves RecType at 0.
        /// </summary>
        public Info_XX_003_IMP_2011() { }

        public Info_XX_003_IMP_2011(uint recordType)
        {
            RecType = recordType;
        }

        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Impression Type";

        public override uint FieldNumber => 3;

        public override string Mnemonic => "IMP";

        public override uint RecordType => RecType;

        /// <summary>
        /// Only codes listed in that table pass, so a two-digit code missing from it fails even
        /// though CharFormat accepts its shape. The two true flags are handed to MemberOfTable as
        /// given.
        /// </summary>
        public override ValueConstraints ValueConstraints =>
            new ValueConstraints(eValueType.Integer, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypes, true, true));

        [XmlIgnore]
        private uint RecType { set; get; }
    }
}
