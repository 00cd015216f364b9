namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common;

    /// <summary>
    /// Field specifies the two planar coordinates (x,y) for up to four feature points identified in the facial image:
    /// - The outer corners of the left eye 
    /// - The outer corners of the right eye
    /// The use of X and Y coordinate components is self-descriptive and proven in the art. The point X=0,Y=0 is defined as the top left corner of the image.
    /// </summary>
    public class Info_10_029_FPC_2013 : Info_10_YYY_FPC_2013
    {
        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // This is the field 29 form of the 2013 feature point code. The three-table code check
            // is inherited from Info_10_YYY_FPC_2013.
            get
            {
                return 29;
            }
        }


    }
}
