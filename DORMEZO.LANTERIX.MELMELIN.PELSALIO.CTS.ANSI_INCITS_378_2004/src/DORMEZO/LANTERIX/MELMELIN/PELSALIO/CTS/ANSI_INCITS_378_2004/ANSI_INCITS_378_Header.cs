/*
 * Describes a record header as eleven fields in a fixed order, each field type carrying its own
 * name, byte length and checks. SetupAvailableFields fills AvailableFields with blank instances
 * that serve as a template. Parse fills Fields with instances read from a byte array, in the same
 * order. The field lists serialize through the XmlInclude attributes rather than through
 * AddXmlElements.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004
{
    /// <summary>
    /// XmlSerializer only recognizes a derived type held through a base-typed member when it is
    /// named with XmlInclude, so every field type that can appear in this header's lists is listed
    /// here.
    /// </summary>
    [XmlInclude(typeof(Y_Vertical_Resolution))]
    [XmlInclude(typeof(VersionNumber))]
    [XmlInclude(typeof(RecordLength))]
    [XmlInclude(typeof(FormatIdentifier))]
    [XmlInclude(typeof(CaptureEquipmentComplianceandIdentifier))]
    [XmlInclude(typeof(ImageSizeInX))]
    [XmlInclude(typeof(ImageSizeInY))]
    [XmlInclude(typeof(X_Horizontal_Resolution))]
    [XmlInclude(typeof(CBEFFProductIdentifier))]
    [XmlInclude(typeof(NumberofFingerViews))]
    [XmlInclude(typeof(HeaderReserved))]
    public class ANSI_INCITS_378_Header : Binary.Classes.Header
    {
        #region Methods
        public override void SetupAvailableFields()
        {
            // Clearing first keeps a repeated call from stacking a second copy of the template.
            AvailableFields.Clear();
            AvailableFields.Add(new FormatIdentifier());
            AvailableFields.Add(new VersionNumber());
            AvailableFields.Add(new RecordLength());
            AvailableFields.Add(new CBEFFProductIdentifier());
            AvailableFields.Add(new CaptureEquipmentComplianceandIdentifier());
            AvailableFields.Add(new ImageSizeInX());
            AvailableFields.Add(new ImageSizeInY());
            AvailableFields.Add(new X_Horizontal_Resolution());
            AvailableFields.Add(new Y_Vertical_Resolution());
            AvailableFields.Add(new NumberofFingerViews());
            AvailableFields.Add(new HeaderReserved());
        }

        /// <summary>
        /// Each field is built at index + Length, with Length kept by the base class, and the calls
        /// run in the same order as SetupAvailableFields so that positions in the two lists
        /// correspond.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new FormatIdentifier(data, index + Length));
            Fields.Add(new VersionNumber(data, index + Length));
            Fields.Add(new RecordLength(data, index + Length));
            Fields.Add(new CBEFFProductIdentifier(data, index + Length));
            Fields.Add(new CaptureEquipmentComplianceandIdentifier(data, index + Length));
            Fields.Add(new ImageSizeInX(data, index + Length));
            Fields.Add(new ImageSizeInY(data, index + Length));
            Fields.Add(new X_Horizontal_Resolution(data, index + Length));
            Fields.Add(new Y_Vertical_Resolution(data, index + Length));
            Fields.Add(new NumberofFingerViews(data, index + Length));
            Fields.Add(new HeaderReserved(data, index + Length));
        }
        #endregion

        public override void AddXmlElements(XDocument doc, XElement root)
        {}
    }
};
