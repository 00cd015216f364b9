using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// CONDITION CODE: This field is CONDITIONAL. This field is omitted unless the actual crop height of the frontal facial 
    /// image is greater than the nominal 900 pixels, i.e. 1051 pixels or greater. 
    /// 
    /// IMPLEMENTATION NOTE:
    /// The ACTUAL CROP HEIGHT OF THE IMAGE. In this case, it is 1051 pixels. 
    /// 
    /// Tests:
    /// WHOLE FIELD
    ///  Field value is positive whole number
    /// </summary>
    public class Field_15_008 : Field_XX_008
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_15_008()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_15_008(TaggedField baseField)
            : base(baseField)
        {
            // Only the condition changes from the shared class: the field depends on the crop
            // height, as the summary describes.
            CondCode = eCondition.Dependent;
        }
        #endregion
    }
}
