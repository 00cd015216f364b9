/*
 * Declares two NIEM leaf elements in the Nc namespace, Year and YearMonth, which carry only their
 * element name and constructor wiring. ValueElementTests.TestLocalDateXml compares a value's first
 * child name with these Info names to choose between the YYYY and YYYY-MM format checks.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements
{
    public class Year : NiemLeafElement
    {
        public Year() { }

        public Year(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public static readonly Xml_Information Info = new Xml_Information("Year", Xml_Namespace.Nc);
    }

    public class YearMonth : NiemLeafElement
    {
        public YearMonth() { }

        public YearMonth(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public static readonly Xml_Information Info = new Xml_Information("YearMonth", Xml_Namespace.Nc);
    }
}
