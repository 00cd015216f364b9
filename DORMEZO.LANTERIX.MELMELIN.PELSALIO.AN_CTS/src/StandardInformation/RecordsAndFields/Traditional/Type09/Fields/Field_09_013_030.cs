using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    /// <summary>
    /// Names the vendor range 13 to 30 of this record's feature-set fields. No content checks are
    /// applied here, only a default description and mnemonic.
    /// </summary>
    public class Field_09_013_030 : UserDefinedTaggedField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_013_030()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_013_030(TaggedField baseField)
			: base(baseField)
        {
            // Do not make Assumptions on Content !!!
            if (UserDefinedInfoProvided)
            {
                // --> Do not set fields that were able to be defined from the baseField copy !!!
            }
            else
            {
                // The defaults apply only when the copied field brought no user-defined
                // information, so values supplied in the data are never overwritten.
                ContentDescription = "FBI IAFIS Feature Set";
                // The quotes are part of the stored mnemonic string, so anything that compares or
                // prints it sees them too.
                Mnemonic = "\"FIFS\"";
            }
        }
        #endregion
    }
}
