/*
 * Describes optional field 995 under the mnemonic ASP, a positive integer of one or two digits
 * between 1 and 99. The record type is supplied to the constructor and returned by RecordType. The
 * field number 995 is fixed and is shared with the mandatory ACN description in this document.
 * Every constraint getter creates a new object on each call.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    public class Info_XX_995_ASP_2011 : ValueDescriptions
    {
        public Info_XX_995_ASP_2011()
        {
        }

        /// <summary>
        /// The parameterless constructor leaves RecType at 0.
        /// </summary>
        public Info_XX_995_ASP_2011(uint recordType)
        {
            RecType = recordType;
        }

        [XmlIgnore]
        private uint RecType { get; set; }

        public override CharacterConstraints CharFormat
        {
            // Two digits can express at most 99, which matches the upper bound below.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Zero fits the digit format but sits below the lower bound 1, so "0" and "00" are
                // the values the range excludes that CharFormat lets through.
                return new ValueConstraints(eValueType.PositiveInteger,
                                            new InclusiveRange("1", "99"));
            }
        }

        public override string Mnemonic
        {
            get { return "ASP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Associated Segment Position"; }
        }

        public override uint FieldNumber
        {
            get { return 995; }
        }

        public override uint RecordType
        {
            get { return (RecType); }
        }
    }
}
