using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    using System.Collections.Generic;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Specifies country code of the Source Agency that created this Type-11 voice record.
    /// </summary>
    public class Info_11_005_CSC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is 2 or 3 characters long. Alpha-2 codes have 2 characters, while
                // alpha-3 and numeric codes have 3, so every kind of code in the tables below
                // fits.
                return
                    new CharacterConstraints(
                        2, 
                        3,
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
                // numeric codes. A code from any of the six tables is offered for the check.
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
                return "CSC";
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
                return "Source Organization Country Code";
            }
        }
        
        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }
    }
}
