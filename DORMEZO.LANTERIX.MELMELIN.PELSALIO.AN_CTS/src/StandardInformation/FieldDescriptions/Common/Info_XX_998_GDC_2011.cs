/*
 * Describes the Geodetic Datum Code value for field 998: mnemonic GDC, an Optional condition,
 * Alphanumeric characters with the arguments 3 and 6, and an opaque string constraint. It shares
 * field 998 with the other geographic descriptions and is distinguished by its mnemonic. The
 * record type is whatever the constructor received.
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
    /// <para>Geodetic Datum Code</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_GDC_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_GDC_2011() { }

        /// <summary>
        /// Stores the record type without checking it.
        /// </summary>
        public Info_XX_998_GDC_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Alphanumeric with the arguments 3 and 6. Apart from HAS, its lower argument of 3 is the
        /// highest among these descriptions.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(3, 6, new Alphanumeric());

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Geodetic Datum Code";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "GDC";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// A new eValueType.String and Opaque pairing is built on each read.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());

        #endregion Properties
    }
}
