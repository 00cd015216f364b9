using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

    /// <summary>
    /// Optional field lists the seven-bit integer identifier of feature points encoded in "Facial Feature Point Code (FPC)” field.
    /// </summary>
    public class Info_10_032_FPT_2011 : Info_10_YYY_FPT_2011
    {
        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // Only the field number 32 is set here. Every other rule comes from
            // Info_10_YYY_FPT_2011.
            get
            {
                return 32;
            }
        }
    }
}
