using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    /// <summary>
    /// Shares the lengths and checks of ImageSizeInX; only the name and the special type differ.
    /// </summary>
    public class ImageSizeInY : ImageSizeInX
    {
        #region Constructor
        public ImageSizeInY() : base()
        {
            FieldName = "Image Size In Y";
            SpecialType = eSpecial.ImageHeight;
        }

        public ImageSizeInY(byte[] data, ulong index)
            : this()
        {
            this.Data = Parse(data, index);
        }
        #endregion
    }
}
