using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    /// <summary>
    /// Shares all settings and checks with ImageSizeInX, including its field name and lengths; only
    /// the type differs, so the header can hold both.
    /// </summary>
    public class ImageSizeInY : ImageSizeInX
    {
        #region Constructor
        public ImageSizeInY() : base() {}

        public ImageSizeInY(byte[] data, ulong index)
            : this()
        {
            this.Data = Parse(data, index);
        }
        #endregion
    }
}
