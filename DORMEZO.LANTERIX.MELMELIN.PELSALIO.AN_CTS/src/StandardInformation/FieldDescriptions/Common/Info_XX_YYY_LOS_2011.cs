/*
 * Describes a mandatory field of two or three letters that must be one of four fixed codes, with
 * record type and field number taken from the constructor. A value is valid only if it meets both
 * the character rule from CharFormat and the membership list from ValueConstraints. Each getter
 * builds a new constraint object per read. Without the two-argument constructor, both numbers
 * report zero.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_YYY_LOS_2011 : ValueDescriptions
    {
        uint recType;
        [XmlIgnore()]
        private uint RecType { get { return recType; } set { recType = value; } }

        uint fieldNum;
        [XmlIgnore()]
        private uint FieldNum { get { return fieldNum; } set { fieldNum = value; } }

        public Info_XX_YYY_LOS_2011() { }
        /// <summary>
        /// The parameter fieldNum hides the field, so the assignment must go through the FieldNum
        /// property to reach the stored value.
        /// </summary>
        public Info_XX_YYY_LOS_2011(uint recordType, uint fieldNum) { RecType = recordType; FieldNum = fieldNum; }

        public override CharacterConstraints CharFormat
        {
            // Letters only, so any digit fails the character rule. All four codes are letters, and
            // their lengths (three for PRX, DST and MED, two for NA) fall inside the two-to-three
            // range.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // PRY, for example, passes the length and letter rules but fails membership.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOf(new List<string>() { "PRX", "DST", "MED", "NA" }, false)); }
        }

        public override string Mnemonic
        {
            get { return "LOS"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Location of Segment"; }
        }

        public override uint FieldNumber
        {
            get { return FieldNum; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
