/*
 * Describes an optional numeric field, SVPS, fixed at number 17, with the record type supplied by
 * the constructor. Its value is a positive whole number of one to five digits.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    /// This class contains all of the information for the SVPS field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_017_SVPS_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        public Info_XX_017_SVPS_2011()
            : base()
        {
        }

        /// <summary>
        /// Sets the value that RecordType returns. The parameterless constructor leaves it at 0
        /// instead.
        /// </summary>
        public Info_XX_017_SVPS_2011(uint recordType)
        {
            this.RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Five characters cover the top bound 99999, and one character covers the lower
                // bound 1.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike HPO and VPO, zero falls outside this range because the lower bound is
                // "1", matching PositiveInteger. For example, "0" meets the one-character count
                // but lies below the range.
                return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999", false, false));
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "SVPS";

        public override eCondition CondCode
        {
            // Optional, whereas the other Common descriptions here return Mandatory or Dependent.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Scanned Vertical Pixel Scale"; }
        }

        public override uint FieldNumber
        {
            get { return 17; }
        }
        public override uint RecordType
        {
            get { return this.RecType; }
        }
    }

}
