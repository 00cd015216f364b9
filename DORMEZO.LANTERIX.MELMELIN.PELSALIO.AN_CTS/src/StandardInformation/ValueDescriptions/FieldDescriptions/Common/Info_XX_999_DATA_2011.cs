/*
 * Describes field 999, a dependent data field whose content uses binary characters, typed
 * Hexadecimal and checked only by an Opaque test. Record type and content description are supplied
 * to the constructor. Both stored values are private, so a subclass that calls the parameterless
 * constructor must override RecordType and ContentDescription itself, or it reports zero and null.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    public class Info_XX_999_DATA_2011 : ValueDescriptions
    {
        uint recType;
        [XmlIgnore()]
        private uint RecType { get { return recType; } set { recType = value; } }
        string contentDesc;
        [XmlIgnore()]
        private string ContentDesc { get { return contentDesc; } set { contentDesc = value; } }

        public Info_XX_999_DATA_2011() { }
        /// <summary>
        /// Stores both values that the getters later report. Nothing else in the class sets them.
        /// </summary>
        public Info_XX_999_DATA_2011(uint recordType, string contentDesc) { RecType = recordType; ContentDesc = contentDesc; }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Minimum length 1, with null where the other descriptions give a maximum. Binary
            // replaces the printable character types that the other fields use.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(1, null, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Binary()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The Opaque test and Hexadecimal type set this field apart from the membership and
            // range checks used elsewhere.
            get { return new ValueConstraints.ValueConstraints(eValueType.Hexadecimal, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "DATA"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }


        public override string ContentDescription
        {
            // Returns the constructor's text, or null after the parameterless constructor, since
            // the field is never set otherwise.
            get { return ContentDesc; }
        }

        public override uint FieldNumber
        {
            get { return 999; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }
    }
}
