/*
 * Describes the mandatory signature data field, number 8 of record type 8, as binary characters
 * with a null second format argument. The value is hexadecimal and unchecked beyond that. Every
 * getter returns a new object or a constant, so repeated reads are harmless and their order does
 * not matter.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type08
{
    public class Info_08_008_DATA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Null in the second argument, as in the other data fields, where one-value fields
                // pass 1.
                return new CharacterConstraints(1, null, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The Opaque test means no list or range limits the content. Only its hexadecimal
                // typing is declared here.
                return new ValueConstraints(eValueType.Hexadecimal, new Opaque()); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "DATA";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Signature Data";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 8;
            }
        }

        public override uint RecordType
        {
            get
            {
                // Field 8 of record type 8, while the image data field of record type 4 is number
                // 9.
                return 8;
            }
        }
    }
}
