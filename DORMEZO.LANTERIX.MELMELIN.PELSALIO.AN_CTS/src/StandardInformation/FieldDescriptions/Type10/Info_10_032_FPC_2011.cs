using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

    /// <summary>
    /// Optional, floating point field specifies the two planar
    /// coordinates (x,y) for up to four feature points identified in the facial image:
    /// - The outer corners of the left eye
    /// - The outer corners of the right eye
    /// </summary>
    public class Info_10_032_FPC_2011 : Info_10_YYY_FPC_2011
    {
        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // Only the field number is fixed here, at 32. The value and character rules come from
            // Info_10_YYY_FPC_2011.
            get
            {
                return 32;
            }
        }
    }
}
