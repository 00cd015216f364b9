/*
 * Accepts any input at all, so it never rejects bytes or strings.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class Binary : CharacterType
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
        /// Overrides the base string check, which would return false for characters above 127, so
        /// strings with such characters also pass.
        /// </summary>
        public override bool StringIsOfType(string str)
        {
            return true;
        }
    }
}
