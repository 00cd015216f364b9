/*
 * Models a record whose fields are binary-encoded. Parse hands off to Refine, which runs a
 * BinaryFieldParser over the record bytes and appends each field it reads to Fields. Idc, Test and
 * FixLength then look fields up by number: 2 for the IDC, 6, 7 and 9 for the image, and 1 for the
 * length. Test and FixLength act only on what is already in Fields, so they find nothing until
 * Parse or a field-list constructor has filled it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.CustomExceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary
{
    /// <summary>
    /// Represents a "binary" descriptor type record as defined in ANSI/PELSALIO-MELMELIN standards.
    /// </summary>
    [XmlInclude(typeof(BinaryField))]
    public class BinaryRecord : TraditionalRecord
    {
        /// <summary>
        /// Binary records report themselves as not sortable, while TaggedRecord returns true.
        /// </summary>
        [XmlIgnore]
        public bool IsSortable
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a new list on every read by casting each field to BinaryField, so a field of any
        /// other type makes the cast throw InvalidCastException.
        /// </summary>
        [XmlIgnore]
        public List<BinaryField> BinaryFields { get { return Fields.ConvertAll(fld => (BinaryField)fld); } }

        /// <summary>
        /// Gets the Logical Record Image Designation Character for this record object as currently defined.
        /// </summary>
        public override uint? Idc
        {            
            get
            {
                // Only the first field numbered 2 is used, because the loop breaks after one pass.
                // If its bytes convert, that value is the IDC. If they don't convert, or there is
                // no field 2, the result is null.
                uint? idc = null;
                foreach (BinaryField fld in Fields.Where(fld => fld.FieldNumber == 2))
                {
                    uint temp;
                    var res = ByteUtilities.UnsignedValue(fld.Data, out temp);
                    if (res)
                    {
                        idc = temp;
                    }
                    else
                    {
                        return null;
                    }

                    break;
                }

                return idc;
            }
        }


        public BinaryRecord()
        {
        }

        public BinaryRecord(byte[] data, uint recType ) : base( data, recType )
        {
        }

        public BinaryRecord(BinaryField field)
            : base(field)
        {
        }

        public BinaryRecord(IEnumerable<BinaryField> fieldList)
            : this()
        {
            Fields.AddRange(fieldList);
        }


        /// <summary>
        /// Sealed, so subclasses change parsing by overriding Refine, not Parse.
        /// </summary>
        public sealed override void Parse()
        {
            Refine();
        }

        /// <summary>
        /// Falls back to the record's own Data when no bytes are given, and appends to Fields
        /// without removing fields already there.
        /// </summary>
        protected virtual void Refine(byte[] data = null)
        {
            var dataToUse = data ?? Data;
            var parser = new BinaryFieldParser(dataToUse);
            while (parser.CanParse())
            {
                // Each field is read with the record's current Length, and the loop ends once the
                // parser reports nothing left to read.
                Fields.Add(parser.GetField(Length));
            }
        }

        public override void Test()
        {
            var idf9 = (BinaryField)GetFirstOccurrenceByNumber(9);
            var f6 = (BinaryField)GetFirstOccurrenceByNumber(6);
            var f7 = (BinaryField)GetFirstOccurrenceByNumber(7);

            // Width and height stay 0 when field 6 or 7 is missing, and the image is decoded with
            // those zeros.
            uint horz = 0, vert = 0;

            if (f6 != null) f6.GetValueUint(out horz, false);
            if (f7 != null) f7.GetValueUint(out vert, false);

            // Decoding runs only when field 9 exists. The format is detected from field 9's bytes,
            // then the image is built with the dimensions from fields 6 and 7.
            if (idf9 != null)
            {
                byte[] image = idf9.Data;

                ImageFormat = Library.Image.GetImageFormat(image);
                FormattedImage = Library.Image.GetImage(image, ImageFormat, horz, vert);
            }

            // The record-level field check runs before each field runs its own Test.
            RecordTypeMatchesFields();
            foreach (TraditionalField fld in Fields)
            {
                fld.Test();
            }
        }


        /// <summary>
        /// Stores Length in field 1 as a 4-byte value; without a field 1 the record is left
        /// unchanged.
        /// </summary>
        public override void FixLength()
        {
            var f1 = (BinaryField)GetFirstOccurrenceByNumber(1);
            if (f1 == null) return;
            var data = ByteUtilities.UintToByteArray(Length, 4);
            f1.Data = data;
            data = ByteUtilities.UintToByteArray(Length, 4);
            f1.Data = data;
        }
    }
}
