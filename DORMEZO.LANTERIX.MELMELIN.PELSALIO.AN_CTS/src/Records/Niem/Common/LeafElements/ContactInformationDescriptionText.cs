/*
 * A leaf element for ContactInformationDescriptionText in the Nc namespace that adds no parsing or
 * checks of its own, so its behavior comes entirely from LeafElement.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
    // ReSharper disable once InconsistentNaming
    public class ContactInformationDescriptionText : LeafElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "ContactInformationDescriptionText", Xml_Namespace.Nc);

        public ContactInformationDescriptionText()
        {
        }

        public ContactInformationDescriptionText(XmlNode root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// Empty because this leaf has no child elements to sort.
        /// </summary>
        public override void Refine()
        {
        }
    }
}
