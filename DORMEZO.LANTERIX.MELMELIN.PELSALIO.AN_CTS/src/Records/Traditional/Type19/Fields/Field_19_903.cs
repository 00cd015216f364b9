using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// This field is OPTIONAL and is repeatable to allow for one occurrence per textual 
    /// identifier that exists. This will allow for easier parsing and loading of data into databases and also allow systems 
    /// to ignore textual identifiers that do not apply to its needs. Such identifiers would include, but not be limited to:  
    /// 19.903 Textual Identifiers.
    /// </summary>
    public class Field_19_903 : Field_XX_903
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_19_903()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_19_903(TaggedField baseField)
            : base(baseField)
        {

        }
        #endregion
    }
}
