/*
 * Describes mandatory field 1 of a record, written as one or two digits with no mnemonic, whose
 * value must equal the record type given to the constructor. The record type is kept in a private
 * property. That property feeds both RecordType and the equality test built on each read of
 * ValueConstraints.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_001_Niem_2011 : ValueDescriptions
    {
        /// <summary>
        /// This is the only constructor, so every instance carries a record type.
        /// </summary>
        public Info_XX_001_Niem_2011(UInt32 recordType)
        {
            RecType = recordType;
        }
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());
        public override eCondition CondCode => eCondition.Mandatory;
        public override string ContentDescription => "Record Category Code";
        public override UInt32 FieldNumber => 1;
        public override string Mnemonic => SharedConstants.NoMnemonic;
        public override UInt32 RecordType => RecType;
        /// <summary>
        /// The invariant culture keeps the expected text as plain digits whatever the current
        /// culture is. For example, for record type 14 the field must read 14.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.PositiveInteger, new Equals(RecType.ToString(CultureInfo.InvariantCulture), false));

        [XmlIgnore]private UInt32 RecType { set; get; }
    }
}
