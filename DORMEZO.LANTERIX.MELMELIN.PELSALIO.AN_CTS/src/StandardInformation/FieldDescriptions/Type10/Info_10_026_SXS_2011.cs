/*
 * Describes mandatory field 26 of record type 10 under the SXS mnemonic as alphabetic text with
 * bounds 3 and 20 and no table lookup on the value. Both constraint getters return new objects on
 * each read, and the identity getters return constants.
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
    public class Info_10_026_SXS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Plain Alphabetic with no extra byte list, so unlike the image-type field no
                // hyphen is added.
                return new CharacterConstraints(3, 20,
                    new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is used here rather than a table test, so only the character rule limits
                // the value.
                return new ValueConstraints(eValueType.String,
                        new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "SXS"; }
        }

        public override eCondition CondCode
        {
            // Returns Mandatory, the same condition as the image-type and PAC fields.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Subject Facial Description"; }
        }

        public override uint FieldNumber
        {
            get { return 26; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
