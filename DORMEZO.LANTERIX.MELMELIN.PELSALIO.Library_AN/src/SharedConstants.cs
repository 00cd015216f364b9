/*
 * Holds shared fixed values: the comment node marker, two display length limits, a NIEM label and
 * a placeholder used when no mnemonic exists.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN
{
    public class SharedConstants
    {
        #region Public Variables

        public static readonly String CommentId = "#comment";
        public static readonly int MaxDataByteDisplayLength = 200;
        public static readonly int MaxDataDisplayLength = 100;
        public static readonly String Niem = "NIEM";
        public static readonly String NoMnemonic = "---";

        #endregion Public Variables
    }
}
