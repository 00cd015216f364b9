/*
 * Describes a mandatory numeric field with mnemonic NOP, plus a second type,
 * Info_XX_YYY_NOP_2011_Min3, that changes only its value range. Both take record type and field
 * number from the constructor. The subclass inherits the character format, mnemonic, condition
 * code and description unchanged.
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
    /// This class contains all of the information for the NOP field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_YYY_NOP_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        [XmlIgnore]
        private uint FieldNum { get; set; }

        /// <summary>
        /// With this constructor RecordType and FieldNumber both report 0, because nothing else in
        /// the class sets the private values.
        /// </summary>
        public Info_XX_YYY_NOP_2011()
            : base()
        {
        }

        public Info_XX_YYY_NOP_2011(uint recordType, uint fieldNum)
        {
            this.RecType = recordType;
            this.FieldNum = fieldNum;
        }
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The counts 1 and 2 fit the two-digit top bound 99 used by both this class and
                // the subclass.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The type alone is PositiveInteger, so it is the lower bound of 2 that rules out
                // 1. For example, "1" is positive but below "2", so it falls outside this range.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("2", "99", false, false));
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "NOP";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Number of Points"; }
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

    /// <summary>
    /// Raises the lower bound from 2 to 3 and keeps every other rule of the base class. A value of
    /// 2 lies within the base range but below this one.
    /// </summary>
    public class Info_XX_YYY_NOP_2011_Min3 : Info_XX_YYY_NOP_2011
    {
        public Info_XX_YYY_NOP_2011_Min3()
            : base()
        {
        }

        /// <summary>
        /// Forwards both numbers to the base constructor, so RecordType and FieldNumber work as
        /// they do in the base class.
        /// </summary>
        public Info_XX_YYY_NOP_2011_Min3(uint recordType, uint fieldNum) : base(recordType, fieldNum)
        {
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("3", "99", false, false));
            }
        }
    }
}
