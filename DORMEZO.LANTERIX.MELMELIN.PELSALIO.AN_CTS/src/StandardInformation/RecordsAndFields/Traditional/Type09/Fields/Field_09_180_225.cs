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
    /// Covers the range 180 to 225, which holds other user-defined feature sets. Content is left
    /// untested, and only a default label is supplied.
    /// </summary>
    public class Field_09_180_225 : UserDefinedTaggedField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_180_225()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_180_225(TaggedField baseField)
			: base(baseField)
        {
            // Do not make Assumptions on Content !!!
            if (UserDefinedInfoProvided)
            {
                // --> Do not set fields that were able to be defined from the baseField copy !!!
            }
            else
            {
                // The defaults are set only when the base field carried no user-defined
                // information; otherwise the copied values remain.
                ContentDescription = "Other Feature Sets-User-Defined Fields";
                // The embedded quotes belong to the mnemonic value itself and appear wherever it
                // is shown.
                Mnemonic = "\"OFUD\"";
            }
        }
        #endregion
    }
}
