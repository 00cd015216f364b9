/*
 * Describes field 3 of record type 7, which is marked optional. Its shape matches the image and
 * signature data fields: binary characters with a null second format argument, and a hexadecimal
 * value under an Opaque test. Because nothing is cached or shared, a caller gets fresh constraint
 * objects on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type07
{
    public class Info_07_003_UDF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The first argument is 1 and the second is null, the same pair the data fields
                // use.
                return new CharacterConstraints(1, null, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No accepted values are listed. The Opaque test leaves the content unchecked
                // beyond its hexadecimal type.
                return new ValueConstraints(eValueType.Hexadecimal, new Opaque()); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "UDF";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike the mandatory data fields that share this exact format and
                // value typing.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "User-defined Field";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 3;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 7;
            }
        }
    }
}
