/*
 * Describes a mandatory record-type-10 HCX field whose field number comes from the constructor or
 * is fixed by a derived class. The character rule takes 1 to 5 numeric characters. The value rule
 * is a range from "1" to "99999", typed as a positive integer. The HCY description beside it is
 * identical apart from its mnemonic and content text.
 */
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
    public class Info_10_YYY_HCX_2011 : ValueDescriptions
    {
        /// <summary>
        /// FieldNum stays 0 on this path. Info_10_029_HCX_2011 uses it and overrides FieldNumber to
        /// report 29, so the 0 is never returned for that class.
        /// </summary>
        public Info_10_YYY_HCX_2011() { } // For serialization only

        public Info_10_YYY_HCX_2011(uint fieldNumber)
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
            // Five characters is exactly the width of the upper bound 99999, so every value up to
            // that bound fits the length rule. A value such as "0" has a valid length and is left
            // to the range, which starts at "1".
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Both bounds are passed as strings. Widening the range past 99999 would also need
                // the five-character maximum above raised to match.
                return new ValueConstraints(
                    eValueType.PositiveInteger,
                    new InclusiveRange("1","99999"));
            }
        }

        /// <summary>
        /// Returns 3 letter mnemonic for the field
        /// </summary>
        public override string Mnemonic { get { return "HCX"; } }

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
        public override string ContentDescription { get { return "X Coordinate"; } }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber { get { return FieldNum; } }

        #endregion Properties
    }
}
