/*
 * Describes a mandatory one-letter field with mnemonic OCT. Its value must be one of a fixed list
 * of letters written inline. Record type and field number come from the two-argument constructor,
 * and the parameterless constructor leaves both at 0.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// This class contains all of the information for the OCT field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_YYY_OCT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Private and set only in the constructor, so the record type cannot change once the
        /// object exists.
        /// </summary>
        [XmlIgnore]
        private uint RecType { get; set; }

        [XmlIgnore]
        private uint FieldNum { get; set; }

        public Info_XX_YYY_OCT_2011()
            : base()
        {
        }

        /// <summary>
        /// Sets the values that RecordType and FieldNumber return.
        /// </summary>
        public Info_XX_YYY_OCT_2011(uint recordType, uint fieldNum)
        {
            this.RecType = recordType;
            this.FieldNum = fieldNum;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // One character of Alphabetic type. Every entry in the list below is a single
                // letter, so the format and the list agree.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A fresh list of five letters, H, S, C, R and O, is built on each read, so no
                // list is shared between calls. Any letter added here must stay one character to
                // agree with CharFormat.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "H", "S", "C", "R", "O" }, false));
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "OCT";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Occlusion Type"; }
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
