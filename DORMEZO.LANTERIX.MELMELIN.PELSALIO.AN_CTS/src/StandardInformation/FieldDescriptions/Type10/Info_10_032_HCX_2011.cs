using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

    /// <summary>
    /// Optional field specifies the horizontal (X component) distance in pixels measured from the left edge of the image as captured by the facial image sensor for up to four feature points identified in the facial image:
    /// - The outer corners of the left eye - The outer corners of the right eye
    /// The use of X and Y coordinate components is self-descriptive and proven in the art. The point X=0,Y=0 is defined as the top left corner of the image.
    /// </summary>
    public class Info_10_032_HCX_2011 : Info_10_YYY_HCX_2011
    {
        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // Only the field number 32 is set here. The rules for the X distance in pixels come
            // from Info_10_YYY_HCX_2011.
            get
            {
                return 32;
            }
        }
    }
}
