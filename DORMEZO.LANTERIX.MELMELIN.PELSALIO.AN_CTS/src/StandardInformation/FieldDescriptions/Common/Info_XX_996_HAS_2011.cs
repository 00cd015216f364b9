/*
 * Describes the Hash value for field 996: mnemonic HAS, an Optional condition, Hexadecimal
 * characters with both arguments set to 64, and a string value constraint. Unlike the numeric
 * fields, its value constraint uses Opaque instead of a range. The record type is whatever the
 * constructor received.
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
    /// <para>Information / Field 996</para>
    /// <para>Hash</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20, 21]</para>
    /// </summary>
    public class Info_XX_996_HAS_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_996_HAS_2011() { }

        /// <summary>
        /// Stores the record type. Without this constructor, RecordType reports 0.
        /// </summary>
        public Info_XX_996_HAS_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Both arguments are 64. This is the only CharacterConstraints in these descriptions whose
        /// two numbers are equal.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(64, 64, new Hexadecimal());

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Hash";

        public override uint FieldNumber => 996;

        public override string Mnemonic => "HAS";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }
        
        /// <summary>
        /// A new ValueConstraints pairing eValueType.String with Opaque is built on every read.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());

        #endregion Properties
    }
}
