/*
 * Models a record made of tagged fields. Parse reads Data with a TaggedFieldParser and passes each
 * field through the virtual Refine before adding it; here Refine returns the field unchanged. Idc
 * reads field 2, and Test decodes an image from field 999 using fields 6 and 7 before testing the
 * record and each field. Write ends the record's bytes with 28, and FixLength writes Length back
 * into field 1. Every constructor calls SetId.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.CustomExceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged
{
    [XmlInclude(typeof(TaggedField))]
    public class TaggedRecord : TraditionalRecord
    {
        [XmlIgnore]
        public bool IsSortable
        {
            // Tagged records report themselves as sortable, while BinaryRecord returns false.
            get { return true; }
        }

        /// <summary>
        /// List of Tagged Field-based data fields.
        /// </summary>
        public List<TaggedField> TaggedFields
        {
            get
            {
                // Builds a new list on every read by casting each field to TaggedField, so a field
                // of any other type makes the cast throw.
                return Fields.ConvertAll(fld => (TaggedField) fld);
            }

        }
        
        /// <summary>
        /// Gets the Logical Record Image Designation Character for this record object as currently defined.
        /// </summary>
        public override uint? Idc
        {            
            get
            {
                // Only the first field 2 returned is used. Its value becomes the IDC, and the
                // result is null when there is no such field or its value can't be read as a uint.
                uint? idc = null;
                foreach (ValueTaggedField fld in this.GetAllFieldsByNumber<ValueTaggedField>(2))
                {
                    uint temp;
                    var result = fld.GetValueUint(out temp, false);
                    if (result)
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

        public TaggedRecord()
        {
            SetId();
        }

        public TaggedRecord(byte[] data, uint recType) : base( data, recType )
        {
            SetId();
        }

        public TaggedRecord(TaggedField field)
            : base(field)
        {
            SetId();
        }

        public TaggedRecord(IEnumerable<TaggedField> fieldList)
            : this()
        {
            // SetId runs again after the fields are added, even though this() has already called
            // it.
            Fields.AddRange(fieldList);
            SetId();
        }


        public override void Parse()
        {
            var parser = new TaggedFieldParser(Data);
            while (parser.CanParse())
            {
                Fields.Add( Refine(parser.GetField()) );
            }
        }

        public virtual TaggedField Refine(TaggedField field)
        {
            if (field is InvalidFormat)
            {
                return field;
            }

            return field;
        }

        public override void Test()
        {
            var f999 = GetFirstOccurrenceByNumber(999);
            var f6 = GetFirstOccurrenceByNumber(6);
            var f7 = GetFirstOccurrenceByNumber(7);

            // The image bytes come from field 999's data, and the dimensions are read from fields
            // 6 and 7 through GetAsciiToUintAt.
            if (f999 != null)
            {
                byte[] image = SubFieldUtilities.GetData((TaggedField)f999);

                ImageFormat = Library.Image.GetImageFormat(image);
                FormattedImage = Library.Image.GetImage(image, ImageFormat, SubFieldUtilities.GetAsciiToUintAt(f6, 0, 0), SubFieldUtilities.GetAsciiToUintAt(f7, 0, 0));
            }

            RecordTypeMatchesFields();
            foreach (TraditionalField fld in Fields)
            {
                fld.Test();
            }
        }

        public override List<byte> Write()
        {
            List<byte> data = base.Write();

            // Empty output is returned as it is, so the RemoveAt below never runs on an empty
            // list.
            if (data.Count == 0)
            {
                return data;
            }

            // Swaps the last byte produced by base.Write for 28, the ASCII file separator.
            data.RemoveAt(data.Count - 1);
            data.Add(28);
            
            return data;
        }


        public override void FixLength()
        {
            // Writes the bytes from Ascii.DigitsInNumberToAsciiBytes(Length) into field 1; without
            // a field 1 the record is left unchanged.
            var fld = this.GetFirstOccurrenceByNumber<TaggedField>(1);
            if (fld == null) return;
            var data = Ascii.DigitsInNumberToAsciiBytes(Length);
            SubFieldUtilities.SetData(fld, data);
            data = Ascii.DigitsInNumberToAsciiBytes(Length);
            SubFieldUtilities.SetData(fld, data);
        }
    }

}
