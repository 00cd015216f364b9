/*
 * Describes the mandatory image data field, number 9 of record type 4: binary characters with the
 * second format argument left null, and a hexadecimal value that no list or range restricts. Every
 * getter returns a new object or a constant, so reading the properties repeatedly is harmless and
 * no call order is required.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type04
{
    public class Info_04_009_DATA_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Null goes in the second argument where the one-value fields pass 1, so that
                // parameter accepts a missing value.
                return new CharacterConstraints(1, null, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Hexadecimal typing paired with an Opaque test means this description places no
                // check on the content itself, only on its type.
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
                return "Image Data";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 9;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 4;
            }
        }
    }
}
