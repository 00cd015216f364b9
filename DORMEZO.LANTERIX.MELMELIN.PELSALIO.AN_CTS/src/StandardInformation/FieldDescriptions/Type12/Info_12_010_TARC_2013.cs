using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// This subfield critically identifies a tooth number from an accepted PAR code table of codes. Note: If multiple teeth belong to the same list, then multiple codes from that list may 
    /// be contained within this one field (up to 288 listed codes could be defined with 864 maximum length).For example, if a mandibular central incisor has been both restored with 
    /// composite and endodontic, then the dental character coding is 22.E###. The following groups might also contain the following values:
    /// 5.00	
    /// 9.A	
    /// 11.A.FI	
    /// 13.COR.H##.FIL
    /// </summary>
    public class Info_12_010_TARC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The digits plus '.' and '|' are allowed, because '|' separates several codes
                // within one value. A value has at least 3 characters and has no maximum length.
                return
                    new CharacterConstraints(
                        3,
                        null,
                        new NumericSpecial(
                            new[]
                                {
                                    (byte)'.', (byte)'|'
                                }));
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is split on '|', and each part must be a code in the ADA Section 9
                // list. For example, a value of the form code|code passes only when both parts are
                // listed.
                return
                    new ValueConstraints(
                        eValueType.String,
                        new ListMemberOfTable<string>(
                            AnsiAda_1058.ListOfSection9Codes,
                            '|',
                            true));
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "TARC";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Mandatory, because the tooth data is the core of this field.
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Tooth Data - ADA Reference Code List";
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 12;
            }
        }

    }
}
