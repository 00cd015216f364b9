/*
 * Describes a mandatory record-type-10 FPC field whose field number is chosen at construction, so
 * one description can serve more than one field. It has two checking parts. CharFormat is a length
 * window of 3 to 5 characters drawn from alphanumerics plus one listed extra byte.
 * ValueConstraints accepts the value, typed as a string, against three 2011 tables. Both getters
 * build a new object on every read, so no constraint instance is shared between calls.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common
{
    public class Info_10_YYY_FPC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Leaves FieldNum at the uint default of 0, so FieldNumber reports 0 unless a derived
        /// class overrides FieldNumber.
        /// </summary>
        public Info_10_YYY_FPC_2011() { } // For serialization only

        public Info_10_YYY_FPC_2011(uint fieldNumber)
        {
            // The stored number is exactly what FieldNumber returns; for example, constructing
            // with 29 makes FieldNumber report 29.
            FieldNum = fieldNumber;
        }

        #region Properties

        /// <summary>
        /// Field number
        /// </summary>
        [XmlIgnore]
        protected uint FieldNum { get; set; }

        public override CharacterConstraints CharFormat
        {
            // The 3 and 5 bound how many characters the code may have. The byte array names the
            // one extra character accepted beside letters and digits.
            get { return new CharacterConstraints(3, 5, new AlphanumericSpecial(new byte[] { 46 })); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The three tables are handed together to MemberOfTables in this order, with true
                // as its second argument, and the value is typed as a string rather than a number.
                return new ValueConstraints(
                    eValueType.String,
                    
                        new MemberOfTables<string>(
                            new List<Table<string>>
                                {
                                    AnsiPelsalioTables2011.FigureEyeAndNostrilCenterFeaturePoints,
                                    AnsiPelsalioTables2011.FigureFeaturePointCodesDefinedInIsoIec14496_2,
                                    AnsiPelsalioTables2011.TableIsoDefinitionsOfAnthropometricLandmarks
                                },
                            true));
            }
        }

        /// <summary>
        /// Returns 3 letter mnemonic for the field
        /// </summary>
        public override string Mnemonic { get { return "FPC"; } }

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
        public override string ContentDescription { get { return "Feature Point Code"; } }

        /// <summary>
        /// Field Number
        /// </summary>
        public override uint FieldNumber { get { return FieldNum; } }

        #endregion Properties
    }
}
