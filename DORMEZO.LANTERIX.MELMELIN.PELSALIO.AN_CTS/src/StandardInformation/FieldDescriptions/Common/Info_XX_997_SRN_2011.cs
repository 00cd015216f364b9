/*
 * Describes the Source Representation Number value for field 997: mnemonic SRN, a Mandatory
 * condition, Numeric characters with the arguments 1 and 3, and an integer range from 1 to 255.
 * These settings match the ACN description of field 995 member for member, except for the field
 * number, the mnemonic and the description text.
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
    /// <para>Source Representation Number</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011]</para>
    /// <para>[Record Types: 20, 21]</para>
    /// </summary>
    public class Info_XX_997_SRN_2011 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_997_SRN_2011() { }

        /// <summary>
        /// Sets RecType from the argument. A description made with the parameterless constructor
        /// reports record type 0.
        /// </summary>
        public Info_XX_997_SRN_2011(uint recordType) => RecType = recordType;

        #endregion Constructors



        #region Properties

        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 3, new Numeric());

        public override eCondition CondCode => eCondition.Mandatory;

        public override string ContentDescription => "Source Representation Number";

        public override uint FieldNumber => 997;

        public override string Mnemonic => "SRN";

        public override uint RecordType => RecType;

        /// <summary>
        /// XmlIgnore leaves this out of XML serialization. The value is exposed only through
        /// RecordType.
        /// </summary>
        [XmlIgnore] private uint RecType { get; set; }

        /// <summary>
        /// Each read builds a new range from "1" to "255", with both flags false.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.Integer, new InclusiveRange("1", "255", false, false));

        #endregion Properties
    }
}
