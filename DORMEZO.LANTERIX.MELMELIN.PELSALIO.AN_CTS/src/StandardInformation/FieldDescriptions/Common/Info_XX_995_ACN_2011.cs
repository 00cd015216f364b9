/*
 * Describes the Associated Context Number value for field 995, mnemonic ACN. It returns fixed
 * metadata: a Mandatory condition, Numeric characters, an integer range from 1 to 255, and the
 * record type given at construction. The ASP description also uses field 995, so the mnemonic, not
 * the field number, tells the two apart.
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
    /// <para>Information / Field 995</para>
    /// <para>Associated Context Number</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20, 21]</para>
    /// </summary>
    public class Info_XX_995_ACN_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_995_ACN_2011() { }

        /// <summary>
        /// Keeps the caller's record type in RecType. The parameterless constructor leaves it at 0.
        /// </summary>
        public Info_XX_995_ACN_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 3, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Associated Context Number";

        public override uint FieldNumber => 995;

        public override string Mnemonic => "ACN";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// The bounds are the strings "1" and "255", paired with eValueType.Integer. The two
        /// trailing flags are false here, as in every range these descriptions build.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("1", "255", false, false));

        #endregion Properties
    }
}
