/*
 * Describes a mandatory record-type-10 FPT field whose field number comes from the constructor or
 * is fixed by a derived class. Its character rule allows exactly one numeric character. Its value
 * rule accepts only the strings "1" and "2", typed as a positive integer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common
{
    public class Info_10_YYY_FPT_2011 : ValueDescriptions
    {
        /// <summary>
        /// On this path the private FieldNum stays 0. Info_10_029_FPT_2011 takes this path and
        /// overrides FieldNumber to return 29, since a private setter cannot be reached from a
        /// derived class.
        /// </summary>
        public Info_10_YYY_FPT_2011() { } // For serialization only

        public Info_10_YYY_FPT_2011(uint fieldNumber)
        {
            FieldNum = fieldNumber;
        }

        #region Properties

        /// <summary>
        /// Field number
        /// </summary>
        [XmlIgnore]
        private uint FieldNum { get; set; }

        public override CharacterConstraints CharFormat
        {
            // A minimum and maximum of 1 fit the two allowed values, each a single digit, so "12"
            // fails on length alone.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOf receives the allowed values as strings, not numbers, with false as its
                // second argument. Adding a value of two or more digits would also need the length
                // window above widened.
                return new ValueConstraints(
                    eValueType.PositiveInteger,
                    
                        new MemberOf(new List<string> {"1", "2"}, false));
            }
        }

        /// <summary>
        /// Returns 3 letter mnemonic for the field
        /// </summary>
        public override string Mnemonic { get { return "FPT"; } }

        /// <summary>
        /// Returns the condition for the field
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Returns the record type
        /// </summary>
        public override uint RecordType { get { return 10; } }

        /// <summary>
        /// Description of the field contents
        /// </summary>
        public override string ContentDescription { get { return "Feature Point Type"; } }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber { get { return FieldNum; } }

        #endregion Properties
    }
}
