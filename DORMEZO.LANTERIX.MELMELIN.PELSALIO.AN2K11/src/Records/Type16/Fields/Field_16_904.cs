using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    /// <summary>
    /// This field is OPTIONAL and is repeatable to allow for one occurrence per textual identifier  
    /// that exists. This will allow for easier parsing and loading of data into databases and also allow systems to ignore  
    /// textual identifiers that do not apply to its needs. The textual identifiers include, but are not limited to: 
    /// 16.904 Textual Identifiers.
    /// </summary>
    public class Field_16_904 : Field_XX_904
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_16_904()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_16_904(Field baseField)
            : base(baseField)
        {

        }
        #endregion
    }
}
