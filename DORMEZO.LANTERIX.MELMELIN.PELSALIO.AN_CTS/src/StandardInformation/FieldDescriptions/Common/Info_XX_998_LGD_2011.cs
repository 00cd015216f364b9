/*
 * Describes the Longitude Degree Value for field 998: mnemonic LGD, a Dependent condition,
 * NumericSpecial characters with the arguments 1 and 10 plus two extra byte values, and a decimal
 * range from "-180.0" to "180.0". It shares the same extra bytes with ELE. The record type is
 * taken from the constructor.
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
    /// <para>Longitude Degree Value</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20]</para>
    /// </summary>
    public class Info_XX_998_LGD_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_998_LGD_2011() { }

        /// <summary>
        /// Stores the record type unchecked.
        /// </summary>
        public Info_XX_998_LGD_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Uses the same two extra bytes as ELE, with a wider second argument of 10. The array and
        /// the constraint object are rebuilt on each read.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 10, new NumericSpecial(new byte[] { 0x2E, 0x2D }));

        public override eCondition CondCode => eCondition.Dependent;

        public override string ContentDescription => "Longitude Degree Value";

        public override uint FieldNumber => 998;

        public override string Mnemonic => "LGD";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// These are the only range bounds here written with a decimal point. They are passed as
        /// strings alongside eValueType.Decimal, with both flags false.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Decimal, new InclusiveRange("-180.0", "180.0", false, false));

        #endregion Properties
    }
}
