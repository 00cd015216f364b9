/*
 * Reads the record header as four fixed fields in sequence from a byte array, stores them in the
 * inherited Fields list, and validates them through the inherited Test. The XmlInclude attributes
 * let XmlSerializer recognise these field types when the Fields collection is serialized.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005
{
    [XmlInclude(typeof(NumberOfFacialImages))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(LengthOfRecord))]
    [XmlInclude(typeof(FormatIdentifier))]
    public class ISO_IEC_19794_5_Header : Binary.Classes.Header
    {
        private void MoreTest()
        { 
        }

        /// <summary>
        /// Each field starts at index plus base.Length as read at that call, after the earlier
        /// Adds, so these four calls must stay in record order.
        /// </summary>
        public override void Parse(byte[] data, uint index)
        {
            //Field 1, Format Identifier
            base.Fields.Add(new FormatIdentifier(data, index + base.Length));

            //Field 2, Version Number
            base.Fields.Add(new VersionNumber(data, index + base.Length));
            
            //Field 3, Length of Record
            base.Fields.Add(new LengthOfRecord(data, index + base.Length));

            //Field 4, Number of Facial Images
            base.Fields.Add(new NumberOfFacialImages(data, index + base.Length));
        }

        public override void Test() 
        {
            base.Test();
            // MoreTest has an empty body, so Test's results come from base.Test alone.
            MoreTest();
        }
    }
}
