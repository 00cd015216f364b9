/*
 * Describes optional field 50 of record type 10 under the VIDT mnemonic. Apart from the mnemonic
 * and content description, it returns the same rules as the VICD description: Unicode text with no
 * table test. Each getter call returns new constraint objects.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_050_VIDT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The first bound is 1 and null stands in the place of an upper number, matching
                // VICD.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // With Opaque as the value test, only the Unicode character rule limits the text.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "VIDT"; }
        }

        public override eCondition CondCode
        {
            // Returns Optional, like VICD; among the field 50 descriptions, only VIVC returns
            // Mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Visual Image Additional Descriptive Text"; }
        }

        public override uint FieldNumber
        {
            get { return 50; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
