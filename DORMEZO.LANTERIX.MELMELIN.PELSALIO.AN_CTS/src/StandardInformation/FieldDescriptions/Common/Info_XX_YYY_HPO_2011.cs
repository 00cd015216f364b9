/*
 * Describes one numeric field, under the mnemonic HPO, as a set of read-only rules a caller can
 * query: a character format, a value constraint, a mandatory condition code and a description.
 * Record type and field number are not fixed here. They come from the two-argument constructor, so
 * one class can serve any record that carries the field.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// This class contains all of the information for the HPO field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_YYY_HPO_2011 : ValueDescriptions
    {
        /// <summary>
        /// Backing value for RecordType, set only by the two-argument constructor and never changed
        /// after it.
        /// </summary>
        [XmlIgnore]
        private uint RecType { get; set; }

        [XmlIgnore]
        private uint FieldNum { get; set; }

        /// <summary>
        /// Leaves RecType and FieldNum at the uint default of 0, so RecordType and FieldNumber both
        /// report 0 for an instance made this way.
        /// </summary>
        public Info_XX_YYY_HPO_2011()
            : base()
        {
        }

        public Info_XX_YYY_HPO_2011(uint recordType, uint fieldNum)
        {
            this.RecType = recordType;
            this.FieldNum = fieldNum;
        }
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new object is built on each read. The counts 1 and 5 agree with the range
                // below, whose top value 99999 has five digits.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Bounds are passed as the strings "0" and "99999". Zero is inside the range,
                // which matches the NonNegativeInteger type.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false));
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "HPO";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Horizontal Point Offset"; }
        }

        public override uint FieldNumber
        {
            get { return this.FieldNum; }
        }
        public override uint RecordType
        {
            get { return this.RecType; }
        }
    }

}
