/*
 * Reads the record's general header as four fields, in byte order: format identifier, version
 * number, record length and number of facial images. SetupAvailableFields lists the same four
 * types for templating. The record's Parse then uses this header's Length to find where the first
 * representation begins.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385
{
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(RecordLength))]
    [XmlInclude(typeof(NumberofFacialImages))]
    public class ANSI_INCITS_385_Header : Binary.Classes.Header
    {
        #region Instance Methods

        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new Fields.Header.FormatIdentifier());
            AvailableFields.Add(new Fields.Header.VersionNumber());
            AvailableFields.Add(new Fields.Header.RecordLength());
            AvailableFields.Add(new Fields.Header.NumberofFacialImages());
        }

        /// <summary>
        /// Each field is read at index + Length, so the order of these Add calls is the byte order.
        /// Reordering them would shift every later field.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new Fields.Header.FormatIdentifier(data, index + Length));
            Fields.Add(new Fields.Header.VersionNumber(data, index + Length));
            Fields.Add(new Fields.Header.RecordLength(data, index + Length));
            Fields.Add(new Fields.Header.NumberofFacialImages(data, index + Length));
        }
            
        public override void AddXmlElements(XDocument doc, XElement root) { }

        public override void Test()
        {
            base.Test();
        }

        #endregion
    }
}
