/*
 * Describes record type 11 as a future record with a fixed description and type number. The byte
 * constructor stores raw input after the default setup. Refine hands every field back unchanged,
 * so no field of this record gets a more specific description.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11
{
    public class Type11 : Library_AN.Records.Invalid.FutureRecord
    {
        #region Fields
        /// <summary>
        /// Kept out of XML serialization, so a deserialized record gets its tests only from the
        /// constructor.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RecordLevelTests RecordTests;
        #endregion Fields

        #region Constructors
        public Type11()
        {
            RecordTests = new RecordLevelTests();

            Description = "Voice data (future addition to  the standard)";
            // Sets both type properties to 11 in one assignment.
            RecordType = RecordTypeNumber = 11;
        }

        /// <summary>
        /// Chains to the default constructor so the tests, description and type are in place before
        /// Data is set.
        /// </summary>
        public Type11(byte[] input) : this()
        {
            Data = input;
        }

        #endregion Constructors

        #region Methods
        #region Virtual Methods
        /// <summary>
        /// refine a generic field into its specific field description
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public override TaggedField Refine(TaggedField field)
        {
            UInt32 fieldNumber = field.FieldNumber;

            // Returns the same instance it was given, without adding any field-specific checks.
            return field;
        }
        #endregion Virtual Methods
        #endregion Methods
    }
}
