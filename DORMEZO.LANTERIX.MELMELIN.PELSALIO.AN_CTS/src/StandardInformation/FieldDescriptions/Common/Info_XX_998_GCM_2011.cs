/*
 * Describes the Geographic Coordinate Universal Transverse Mercator Zone value for field 998:
 * mnemonic GCM, an Optional condition, Alphanumeric characters with the arguments 2 and 3, and a
 * string value constraint using Complex. It is the only description here whose value test is
 * Complex rather than Opaque or a range.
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
    /// <para>Geographic Coordinate Universal Transverse Mercator Zone</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_GCM_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_GCM_2011() { }

        /// <summary>
        /// The record type is stored as given. It stays 0 if the parameterless constructor was
        /// used.
        /// </summary>
        public Info_XX_998_GCM_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Only GCM and GDC use Alphanumeric here. GCM's lower argument of 2 is above the 1 used by
        /// most other descriptions.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(2, 3, new Alphanumeric());

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Geographic Coordinate Universal Transverse Mercator Zone";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "GCM";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// Complex is created with no arguments, so whatever it checks comes from its own code, not
        /// from settings in this class. A new instance is made on each read.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Complex());

        #endregion Properties
    }
}
