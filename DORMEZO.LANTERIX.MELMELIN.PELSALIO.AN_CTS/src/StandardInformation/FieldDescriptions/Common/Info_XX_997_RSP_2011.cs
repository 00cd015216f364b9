/*
 * Describes the Reference Segment Position value for field 997: mnemonic RSP, an Optional
 * condition, Numeric characters with the arguments 1 and 2, and an integer range from 1 to 99.
 * Field 997 is shared with the SRN description, which is Mandatory and allows up to 255. Code that
 * looks descriptions up by field number alone therefore cannot tell the two apart.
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
    /// <para>Information / Field 997</para>
    /// <para>Reference Segment Position</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20, 21]</para>
    /// </summary>
    public class Info_XX_997_RSP_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_997_RSP_2011() { }

        /// <summary>
        /// The record type argument is stored as is and returned by RecordType.
        /// </summary>
        public Info_XX_997_RSP_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        /// <summary>
        /// Built anew on each read. The arguments 1 and 2 match those of the ASP description.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 2, new Numeric());

        public override eCondition CondCode => eCondition.Optional;

        public override string ContentDescription => "Reference Segment Position";

        public override uint FieldNumber => 997;

        public override string Mnemonic => "RSP";

        public override uint RecordType => RecType;

        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// The range bounds are string literals, so a typo in "1" or "99" is not caught at compile
        /// time.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("1", "99", false, false));

        #endregion Properties
    }
}
