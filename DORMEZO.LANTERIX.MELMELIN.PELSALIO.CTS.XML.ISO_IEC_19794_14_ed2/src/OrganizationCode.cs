/*
 * Models the OrganizationCode value element of the DNADataRecord_ed2 namespace, wrapping an
 * XElement as RootNode; Test adds no checks beyond the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed2.Elems.Common.DnaProfileIdBlockType.Elems

{
    public class OrganizationCode :DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.ValueElement
    {
        public OrganizationCode()
        {
            this.Results = new List<Result>();
        }

        /// <summary>
        /// Chaining to this() creates the empty Results list before RootNode is assigned.
        /// </summary>
        public OrganizationCode(XElement root) : this()
        {
            this.RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Static name-and-namespace metadata shared by every instance.
        /// </summary>
        public static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("OrganizationCode", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed2);
    }
}
