/*
 * Describes the Geographic Coordinate Universal Transverse Mercator Northing value for field 998:
 * mnemonic GCN, a Dependent condition, Numeric characters with the arguments 1 and 8, and a value
 * constraint of eValueType.Hexadecimal with Opaque. It mirrors GCE except for the character
 * arguments and the text members. The record type comes from the constructor.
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
    /// <para>Geographic Coordinate Universal Transverse Mercator Northing</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_GCN_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_GCN_2011() { }

        /// <summary>
        /// Stores the record type. RecordType returns it unchanged.
        /// </summary>
        public Info_XX_998_GCN_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Numeric with the arguments 1 and 8, wider than GCE's 1 and 6. The object is rebuilt on
        /// every read.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 8, new Numeric());

        public override eCondition CondCode => eCondition.Dependent;

        public override string ContentDescription => "Geographic Coordinate Universal Transverse Mercator Northing";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "GCN";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// Same pairing as GCE, eValueType.Hexadecimal with Opaque, created fresh on each read.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Hexadecimal, new Opaque());

        #endregion Properties
    }
}
