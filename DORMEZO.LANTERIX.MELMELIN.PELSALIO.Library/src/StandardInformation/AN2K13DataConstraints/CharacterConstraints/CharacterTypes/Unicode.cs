/*
 * Accepts any input, as bytes or as a string.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Unicode'
    /// </summary>
    public class Unicode:CharacterType
    {
        public override string Description
        {
            get { return "Unicode"; }
        }

        public override bool BytesAreOfType(byte[] str)
        {
            // Always true, even for an empty array.
            return true;
        }

        /// <summary>
        /// The override skips the base's rejection of characters above 127.
        /// </summary>
        public override bool StringIsOfType(string str)
        {
            return true;
        }
    }
}
