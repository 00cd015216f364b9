using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Only two subfields can be encoded: color and pattern, regardless of the number of colors present.  The count will be incremented by one for either subfield present.  The count 
    /// will be decremented by one for the absence of either the color or pattern subfield. The normal coding for a solid color, non-patterned ball cap is 1:magenta:none (i.e. count of one 
    /// no color and no pattern).
    /// The color and pattern that best represent the cap shall be codified. That is, disregard any embossing, printing, etc. on the cap. For example, the normal coding for a blue cap with 
    /// white scrolling at the top edge, white numbers on the (flat) billfold and white NYC emblem in the center of the cap front is 1:blue:none (i.e. count of one no color and no pattern). 
    /// On a hooded sweatshirt, a repeating pattern around a quarter of the body originating at the shoulder is normally coded as a count of two: 1:pattern (and code list listing). The 
    /// normal coding for a baseball jersey with any colored and patterned lettering is the body color and body pattern (e.g. 1: red: stripe). Though the lettering on the chest, sleeve, etc 
    /// normally doesn't get recorded.
    /// </summary>
    public class Info_10_046_SBCC_2013 : Info_XX_046_SBCC_2013
    {
        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            // Only the value rule and the record type are set here. The character format,
            // mnemonic, condition and field number come from Info_XX_046_SBCC_2013.
            get
            {
                // The count is a positive integer between 1 and 3, with the bounds given as
                // strings. A count of 1 passes, as in 1:blue:none, while a count of 0 or 4 falls
                // outside.
                return
                    new ValueConstraints(
                        eValueType.PositiveInteger,
                        new InclusiveRange("1", "3", false, false));
            }
        }

        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }


    }
}
