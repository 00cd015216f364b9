using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
/////////////////////////////////////////////
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
/////////////////////////////////////////////
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12
{
	/// <summary>
	/// The is the Type-12 record.  This is also used for future additions to the standard
    /// Future addition to the standard.
	/// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(InvalidFormat))]
    public class Type12 : FutureRecord
    {
        #region Definitions

        /// <summary>
        /// Hides the base constant with new, so this class reports record type 12 instead of the
        /// inherited value.
        /// </summary>
        public new const int RecordTypeNumber = 12;

        #endregion Definitions

        #region Constructors

        /// <summary>
        /// Empty Type-12 Constructor
        /// </summary>
        public Type12() : base()
		{
            Description = "Dental record data (future addition to the standard)";
            RecordType = RecordTypeNumber;
		}

        /// <summary>
        /// Chains to the empty constructor first, so Description and RecordType are set before the
        /// raw bytes are stored.
        /// </summary>
        public Type12(byte[] input)
            : this()
        {
            Data = input;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Takes a TaggedFields that has been identified as belonging to this RecordType and then further refines them
        /// to be RecordType specific
        /// </summary>
        /// <param name="field">TaggedField instance to be refined</param>
        /// <returns>A (more) specific RecordType specific instance of the tagged field</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // Fields already marked as invalid format are passed back untouched and never refined.
            if (field is InvalidFormat)
                return field;

            // Only the default case exists, so every field number gets back the same generic
            // TaggedField it was given.
            switch (field.FieldNumber)
            {
                default:
                    //Default place holder for the generic TaggedField.
                    //this should not be hit if a field is properly defined.
                    //but allows for proper defaults when a particular field has not been defined.
                    return field;
            }
        }

        #endregion Methods
    }
}
