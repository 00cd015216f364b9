/*
 * Accepts every input, both as bytes and as a string.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes
{
    /// <summary>
    /// Character type 'Binary'
    /// </summary>
    public class Binary:CharacterType
    {
        public override string Description
        {
            get { return "Binary"; }
        }

        public override bool BytesAreOfType(byte[] bytes)
        {
            return true;
        }

        /// <summary>
        /// Overridden so strings with characters above 127 are not rejected by the base ASCII range
        /// check.
        /// </summary>
        public override bool StringIsOfType(string str)
        {
            return true;
        }
    }
}
