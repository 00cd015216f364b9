namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    public enum eImageFormat
    {
        /// <summary>
        /// The order sets the numeric values, so Unknown is the default value.
        /// </summary>
        Unknown, // Default value is an unknown picture type
        Raw, // Raw was detected, but format is unknown
        None, // None was detected, so treat as Raw; alternatively, this could be a special value to exclude the testing
        PNG,
        JPEG,
        JPEG2000,
        WSQ
    }
}
