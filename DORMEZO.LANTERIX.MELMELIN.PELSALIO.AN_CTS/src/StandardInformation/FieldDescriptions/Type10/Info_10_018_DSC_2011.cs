/*
 * Describes the distortion severity entry of Type-10 field 18 as fixed metadata plus two
 * constraint objects built on each read. A value is expected to pass the Alphabetic format with
 * bounds 4 and 8 and to be one of three listed words. It shares field number 18 and record type 10
 * with the IDK and IDM descriptions; among those three, only the mnemonic, description and
 * constraints differ.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2011] (5.2.2.2.1, 5.2.2.2.2) Type-10 [AN-2011] Field 18 DSC: Distortion Severity
    /// </summary>
    public class Info_10_018_DSC_2011 : ValueDescriptions
    {
        #region Attributes
        #region ValueDescriptions overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds 4 and 8 match the shortest and longest accepted words below: Mild has
                // 4 letters and Moderate has 8, with Severe at 6 in between.
                return new CharacterConstraints(4, 8, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Matching is against a literal list in mixed case, so the exact spelling given
                // here is what the MemberOf test receives; renaming an entry changes which input
                // is accepted.
                return new ValueConstraints(eValueType.String,
                    new MemberOf(new List<string>() { "Mild", "Moderate", "Severe" }, false));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DSC";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Distortion Severity Code";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 18;
            }
        }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion
        #endregion

    }
}
