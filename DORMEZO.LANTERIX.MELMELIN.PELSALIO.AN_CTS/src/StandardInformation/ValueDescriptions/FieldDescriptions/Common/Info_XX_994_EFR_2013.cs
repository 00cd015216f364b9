/*
 * Describes the EFR field, fixed at number 994, for the record type given to the constructor. It
 * uses the Unicode character type with counts 1 and 200 and an Opaque value test. Its condition
 * code is Dependent rather than Mandatory or Optional.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{

    /// <summary>
    /// This class contains all of the information for the EFR field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_994_EFR_2013 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        /// <summary>
        /// Leaves RecType at 0, so RecordType reports 0 for an instance made this way.
        /// </summary>
        public Info_XX_994_EFR_2013() : base()
        {
        }
        public Info_XX_994_EFR_2013(uint recordType)
        {
            this.RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same Unicode type as the SRC description, but with an upper count of 200 where
                // SRC passes null.
                return new CharacterConstraints(1, 200, new Unicode());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "EFR";

        public override eCondition CondCode
        {
            // Dependent, yet this class names no other field, so the code here carries no rule for
            // what the field depends on.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "External File Reference"; }
        }

        public override uint FieldNumber
        {
            // Fixed at 994 for every record type, unlike the FieldDescriptions Common classes that
            // take the field number as a constructor argument.
            get { return 994; }
        }
        public override uint RecordType
        {
            get { return this.RecType; }
        }
    }

}
