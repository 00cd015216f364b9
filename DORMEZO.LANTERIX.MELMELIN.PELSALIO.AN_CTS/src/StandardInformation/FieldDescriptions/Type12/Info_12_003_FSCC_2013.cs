using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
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
    /// Specifies country code of the Source Agency that created this Type-12 forensic record.
    /// </summary>
    public class Info_12_003_FSCC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is 2 to 4 characters long. The table check below then decides which of
                // these are real country codes.
                return
                    new CharacterConstraints(
                        2,
                        4,
                        new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Both the GENC and the ISO 3166-1 lists are given, each as alpha-2, alpha-3 and
                // numeric codes, in the same set used for the Type-11 source country code.
                List<Table<string>> t = new List<Table<string>>
                {
                    GencCodes.ListOfAlpha2, 
                    GencCodes.ListOfAlpha3, 
                    GencCodes.ListOfNumericCodes, 
                    ISO_3166_1.ListOfAlpha2, 
                    ISO_3166_1.ListOfAlpha3, 
                    ISO_3166_1.ListOfNumericCodes
                };

                // A new list and constraint are built on every read, so no instance is shared
                // between callers.
                return 
                    new ValueConstraints(
                        eValueType.String, 
                        new MemberOfTables<string>(t, true));
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "FSCC";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Forensic Source Country Code";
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

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 3;
            }
        }
    }
}
