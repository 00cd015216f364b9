/*
 * Describes the optional part with mnemonic OFR3 of field 5 in record type 9. It takes Unicode
 * characters with both format arguments set to 2, and a string value with no content test. Nothing
 * is stored, so each read yields new constraint objects and no call order is needed.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_005_OFR3_2007 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both numeric arguments are 2, unlike the 1 and 1 of OFR2 and the 1 and null of
                // OFR1.
                return new CharacterConstraints(2, (uint)2, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque means the string content is not narrowed here beyond its type.
                return new ValueConstraints(eValueType.String, new Opaque()); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "\"OFR3\"";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, while the other two parts sharing field 5 of record type 9 are
                // mandatory.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "\"originator's equipment identifier\"";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
