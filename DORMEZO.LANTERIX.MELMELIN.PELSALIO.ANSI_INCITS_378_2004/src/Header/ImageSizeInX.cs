/*
 * A two-byte header field holding the image size in X; its own test only records an opaque result,
 * while the record compares every minutia X location with this value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Header
{
    public class ImageSizeInX : Field
    {
        public ImageSizeInX()
        {
            FieldName = "Image Size In X";
            MinLength = 2; MaxLength = 2;
            SpecialType = eSpecial.POINT;
        }

        /// <summary>
        /// Chaining to this() sets the name and length limits before Parse fills Data.
        /// </summary>
        public ImageSizeInX(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            return AssertTest.Opaque(Library.Enumerations.eLevel.Packet, "Value");
        }

        public override void GetTemplate()
        {
            Data = new byte[] { 0x00, 0x02 };
        }
    }
}
