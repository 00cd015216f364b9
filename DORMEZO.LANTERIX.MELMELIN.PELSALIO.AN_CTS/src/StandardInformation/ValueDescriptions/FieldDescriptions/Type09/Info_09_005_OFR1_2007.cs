/*
 * Describes one of three mandatory and optional parts that share field number 5 of record type 9,
 * told apart by mnemonic. This one takes Unicode characters with a null second format argument,
 * and a string value with no content test. Each getter returns a fresh object or a constant, with
 * no state kept between reads.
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
    public class Info_09_005_OFR1_2007 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unicode characters, with the first argument 1 and the second null, unlike the
                // fixed 1 and 1 or 2 and 2 of its siblings.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A string value under Opaque, so no list or pattern narrows what text is
                // accepted.
                return new ValueConstraints(eValueType.String, new Opaque()); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                // The returned text contains the quote characters themselves, so the mnemonic is
                // six characters long: OFR1 wrapped in double quotes.
                return "\"OFR1\"";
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
                // The description is likewise wrapped in literal double quotes.
                return "\"originator's designation\"";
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
