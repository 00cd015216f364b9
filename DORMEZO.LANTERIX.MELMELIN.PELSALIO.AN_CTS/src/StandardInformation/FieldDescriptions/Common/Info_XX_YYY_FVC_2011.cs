/*
 * Describes a mandatory string field whose record type and field number are passed to the
 * constructor. The value must be two or three alphanumeric characters and must match one of six
 * fixed codes. Each constraint getter builds a new object on every read, so callers never share an
 * instance. With the parameterless constructor, RecordType and FieldNumber both report zero.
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
    public class Info_XX_YYY_FVC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Backing value for RecordType. It stays zero unless the two-argument constructor sets it.
        /// </summary>
        uint recType;
        [XmlIgnore()]
        private uint RecType { get { return recType; } set { recType = value; } }

        uint fieldNum;
        [XmlIgnore()]
        private uint FieldNum { get { return fieldNum; } set { fieldNum = value; } }

        public Info_XX_YYY_FVC_2011() { }
        /// <summary>
        /// The parameter fieldNum hides the field of the same name, so the value reaches the field
        /// through the FieldNum property. A plain fieldNum = fieldNum here would leave the field at
        /// zero.
        /// </summary>
        public Info_XX_YYY_FVC_2011(uint recordType, uint fieldNum) { RecType = recordType; FieldNum = fieldNum; }

        public override CharacterConstraints CharFormat
        {
            // Two to three characters, which every listed code fits: NA is two characters long,
            // and FV1 through FV4 and TIP are three.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Membership is checked against exactly the six listed strings. FV5, for example,
            // meets the length and character rules but fails this test.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOf(new List<string>() { "FV1", "FV2", "FV3", "FV4", "TIP", "NA" }, false)); }
        }

        public override string Mnemonic
        {
            get { return "FVC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Full Finger View"; }
        }

        public override uint FieldNumber
        {
            // Reports whatever the two-argument constructor stored, or zero.
            get { return FieldNum; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
