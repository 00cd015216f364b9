/*
 * Describes an optional string field of two to nine characters from the Alphanumeric_An2K13 set,
 * checked by ValueTests.Complex. Record type and field number are either passed to the constructor
 * or supplied by a subclass. Info_10_034_ICDR_2013 takes the second route: it calls the
 * parameterless constructor and overrides both getters with constants. Constraint objects are
 * rebuilt on each read.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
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
    public class Info_XX_YYY_ICDR_2013 : ValueDescriptions
    {
        uint recType;
        /// <summary>
        /// Protected rather than private, so derived descriptions can set and read the stored
        /// numbers. They stay zero when the parameterless constructor is used.
        /// </summary>
        [XmlIgnore()]
        protected uint RecType { get { return recType; } set { recType = value; } }
        uint fieldNum;
        [XmlIgnore()]
        protected uint FieldNum { get { return fieldNum; } set { fieldNum = value; } }

        public Info_XX_YYY_ICDR_2013() { }
        /// <summary>
        /// Assigns through the properties because the parameter fieldNum hides the field of the
        /// same name.
        /// </summary>
        public Info_XX_YYY_ICDR_2013(uint recordType, uint fieldNum) { RecType = recordType; FieldNum = fieldNum; }

        public override CharacterConstraints CharFormat
        {
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(2, 9, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric_An2K13()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new ValueTests.Complex()); }
        }

        public override string Mnemonic
        {
            get { return "ICDR"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Image Capture Date Range Estimate"; }
        }

        public override uint FieldNumber
        {
            // Returns the stored number. Where a subclass overrides this getter, as
            // Info_10_034_ICDR_2013 does, the stored value is never reported.
            get { return FieldNum; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
