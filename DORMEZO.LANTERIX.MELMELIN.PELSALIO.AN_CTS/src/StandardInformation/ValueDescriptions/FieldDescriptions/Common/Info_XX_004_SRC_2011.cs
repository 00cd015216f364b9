/*
 * Describes the mandatory SRC field, number 4, for whichever record type is passed to the
 * constructor. Its text is of Unicode type and its value test is Opaque, with no list or range.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    /// <summary>
    /// This class contains all of the information for the SRC field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_XX_004_SRC_2011 : ValueDescriptions
    {
        [XmlIgnore]
        private uint RecType { get; set; }

        /// <summary>
        /// Leaves RecType at 0, so RecordType reports 0 for an instance made this way.
        /// </summary>
        public Info_XX_004_SRC_2011()
            : base()
        {
        }

        /// <summary>
        /// Only the record type is a parameter, because the field number is fixed at 4 below.
        /// </summary>
        public Info_XX_004_SRC_2011(uint recordType)
        {
            this.RecType = recordType;
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Passes null where other descriptions pass an upper count, such as 200 in the EFR
                // description. The lower count stays 1.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        
        /// <summary>
        /// Written as ValueConstraints.ValueConstraints because, inside this namespace, the simple
        /// name resolves to the enclosing ValueDescriptions.ValueConstraints namespace before any
        /// using directive is checked.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "SRC";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Source Agency"; }
        }

        public override uint FieldNumber
        {
            get { return 4; }
        }
        public override uint RecordType
        {
            get { return this.RecType; }
        }
    }

}
