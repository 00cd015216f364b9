/*
 * Describes the External File Reference value, field 994 with mnemonic EFR. Each read returns
 * fixed metadata: a Dependent condition, Unicode characters, an opaque string constraint, and the
 * record type the caller passed at construction. Nothing here tests a value; code working with
 * ValueDescriptions reads these members and applies them.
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
    /// <para>Information / Field 994</para>
    /// <para>External File Reference Value Description</para>
    /// <para>[ANSI/PELSALIO-MELMELIN 1-2011 Update 2013]</para>
    /// <para>[Record Types: 20, 21]</para>
    /// </summary>
    public class Info_XX_994_EFR_2013 : ValueDescriptions
    {
        #region Constructors

        public Info_XX_994_EFR_2013() { }

        /// <summary>
        /// Stores the given record type unchanged and without any check, so any uint, including 0,
        /// comes back through RecordType.
        /// </summary>
        public Info_XX_994_EFR_2013(uint recordType) => RecType = recordType;



        #endregion Constructors



        #region Properties

        /// <summary>
        /// A new CharacterConstraints is built on every read from the arguments 1 and 200 with a
        /// Unicode character type. Two reads therefore never return the same instance.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 200, new Unicode());

        public override eCondition CondCode => eCondition.Dependent;

        public override string ContentDescription => "External File Reference";

        public override uint FieldNumber => 994;

        public override string Mnemonic => "EFR";

        public override uint RecordType => RecType;

        /// <summary>
        /// XmlIgnore keeps this private backing value out of XML serialization. Only the recordType
        /// constructor sets it, so a description made without arguments reports record type 0.
        /// </summary>
        [XmlIgnore] private uint RecType { get; set; }

        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());

        #endregion Properties
    }
}
