/*
 * Describes the distortion code entry of Type-10 field 18, mnemonic IDK, as fixed metadata plus a
 * character rule and a value rule created anew on each read. A valid value is one of three
 * capitalised words and must also pass the Alphabetic format with bounds 6 and 10. It carries the
 * same field number 18 and record type 10 as the DSC and IDM descriptions; the three differ in
 * mnemonic, description and constraints.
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
    /// [AN-2011] (5.2.2.1.1, 5.2.2.1.2) Type-10 [AN-2011] Field 18 IDK: Distortion
    /// </summary>
    public class Info_10_018_IDK_2011 : ValueDescriptions
    {
        #region Attributes
        #region ValueDescriptions Overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The bounds 6 and 10 track the accepted words: Barrel has 6 letters, Inflated 8
                // and Pincushion 10, so any new entry should be checked against both bounds.
                return new CharacterConstraints(6, 10, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the Value Constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The list is rebuilt on every read and passed to MemberOf with false as its
                // second argument, the same flag used by the DSC and IDM descriptions.
                return new ValueConstraints(eValueType.String,
                    new MemberOf(new List<string>() { "Barrel", "Inflated", "Pincushion" }, false));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "IDK";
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
                return "Distortion Code";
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
