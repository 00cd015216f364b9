/*
 * Describes the Geographic Reference Text value for field 998: mnemonic GRT, an Optional
 * condition, Unicode characters with the arguments 1 and 150, and an opaque string constraint. Its
 * summary lists only record type 21. Even so, the constructor accepts any number, and RecordType
 * returns it unchanged.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// <para>Information / Field 998</para>
    /// <para>Geographic Reference Text</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011 Update 2013]</para>
    /// <para>[Record Types: 21]</para>
    /// </summary>
    public class Info_XX_998_GRT_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_GRT_2011() { }

        /// <summary>
        /// Stores the record type as given. The parameterless constructor leaves it at 0.
        /// </summary>
        public Info_XX_998_GRT_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Unicode, like EFR, whose arguments are 1 and 200 instead of 1 and 150. A new instance is
        /// made on each read.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 150, new Unicode());

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Geographic Reference Text";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "GRT";

        public override uint RecordType => RecType;

        /// <summary>
        /// XmlIgnore keeps this private value out of XML serialization. Only the constructor writes
        /// it.
        /// </summary>
        [XmlIgnore] private uint RecType { get; set; }

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());

        #endregion Properties
    }
}
