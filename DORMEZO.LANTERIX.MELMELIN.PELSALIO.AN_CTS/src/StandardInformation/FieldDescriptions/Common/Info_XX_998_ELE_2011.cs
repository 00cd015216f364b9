/*
 * Describes the Elevation value for field 998: mnemonic ELE, an Optional condition, NumericSpecial
 * characters with the arguments 1 and 8 plus two extra byte values, and a decimal range. It is one
 * of several field 998 descriptions here, which share the field number and differ by mnemonic. The
 * record type is taken from the constructor.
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
    /// <para>Elevation</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_ELE_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_ELE_2011() { }

        /// <summary>
        /// Stores the record type unchecked. RecordType returns it as given.
        /// </summary>
        public Info_XX_998_ELE_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// The byte array is created inside the getter, so each read passes a fresh two-element
        /// array to NumericSpecial. LGD uses the same two bytes.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 8, new NumericSpecial(new byte[] { 0x2E, 0x2D }));

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Elevation";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "ELE";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }
        
        /// <summary>
        /// The bounds are "-422" and "8848". Unlike LGD's "-180.0" and "180.0", they carry no
        /// decimal point even though the type is eValueType.Decimal.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Decimal, new InclusiveRange("-422", "8848", false, false));

        #endregion Properties
    }
}
