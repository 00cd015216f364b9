/*
 * Wraps the UnitLocation child of PartyCategory as a value element; the constructor only stores
 * the node, and Test runs just the inherited checks with no value-set rule.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType.Elements
{
    public class UnitLocation : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("UnitLocation", Xml_Namespace.DNADataRecord);

        public UnitLocation()
        {
            // The XElement constructor chains here, so Results exists before the node is stored.
            Results = new List<Result>();
        }

        public UnitLocation(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }


    }

}
