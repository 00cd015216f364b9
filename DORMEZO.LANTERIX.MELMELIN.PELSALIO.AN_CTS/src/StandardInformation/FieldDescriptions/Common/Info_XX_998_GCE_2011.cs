/*
 * Describes the Geographic Coordinate Universal Transverse Mercator Easting value for field 998:
 * mnemonic GCE, a Dependent condition, Numeric characters with the arguments 1 and 6, and a value
 * constraint of eValueType.Hexadecimal with Opaque. GCN is built the same way, except that its
 * character arguments are 1 and 8. The record type comes from the constructor.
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
    /// <para>Geographic Coordinate Universal Transverse Mercator Easting</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_GCE_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_GCE_2011() { }

        /// <summary>
        /// Stores the record type as given, with no check on its value.
        /// </summary>
        public Info_XX_998_GCE_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 6, new Numeric());

        /// <summary>
        /// Dependent, as are GCN, LGD and EFR. This class holds no reference to any other field.
        /// </summary>
        public override eCondition CondCode => eCondition.Dependent;

        public override string ContentDescription => "Geographic Coordinate Universal Transverse Mercator Easting";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "GCE";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// A new ValueConstraints is built per read, with Opaque supplying the test instead of a
        /// range.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Hexadecimal, new Opaque());

        #endregion Properties
    }
}
