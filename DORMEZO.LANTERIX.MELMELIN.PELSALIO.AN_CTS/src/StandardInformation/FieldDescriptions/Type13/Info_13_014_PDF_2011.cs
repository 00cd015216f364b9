/*
 * Describes mandatory field 14 of record type 13, PDF, a probable decimal finger position code.
 * The character rules allow one or two numeric characters. The value rules accept a list made of
 * one ListUtilities range plus the codes 16 and 17. Every getter returns a constant or a freshly
 * built object.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2011 -PDF
    /// </summary>
    public class Info_13_014_PDF_2011 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two numeric characters cover the listed codes, from single-digit ones
                // such as "0" to the appended "16" and "17".
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The low codes come from a single range call. The higher codes are appended
                // singly because they do not follow on from that range.
                List<string> validList = ListUtilities.GetStringListFromRange(0, 10);
                // 16 and 17 are added as literal strings, matching the string form the range call
                // produces.
                validList.Add("16");
                validList.Add("17");
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(validList, false));
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "PDF";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like CGA and BPX in the same record type.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Probable Decimal Finger Position Code";
            }
        }

        /// <summary>
        /// Field 14, the same number the class name carries as 014.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 14; }
        }


        public override uint RecordType
        {
            get { return 13; }
        }
    }
}
