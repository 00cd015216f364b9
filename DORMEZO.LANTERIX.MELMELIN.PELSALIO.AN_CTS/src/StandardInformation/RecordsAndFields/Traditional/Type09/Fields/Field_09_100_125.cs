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
    /// Names the vendor range 100 to 125 of feature-set fields. Content is left untested, and only
    /// a default label is supplied.
    /// </summary>
    public class Field_09_100_125 : UserDefinedTaggedField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_100_125()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_100_125(TaggedField baseField)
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
                ContentDescription = "NEC Feature Set";
                // The embedded quotes belong to the mnemonic value itself and appear wherever it
                // is shown.
                Mnemonic = "\"NFS\"";
            }
        }
        #endregion
    }
}
