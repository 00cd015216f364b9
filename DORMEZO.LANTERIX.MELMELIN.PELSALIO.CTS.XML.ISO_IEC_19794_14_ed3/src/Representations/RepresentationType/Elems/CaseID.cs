/*
 * Represents the CaseID value element of the ed3 DNA data record, and adds no check of its own
 * beyond what the base ValueElement test does.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public class CaseID : ValueElement
    {
        /// <summary>
        /// Static Info gives the element name and the namespace that this class stands for.
        /// </summary>
        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("CaseID", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public CaseID()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Stores the node and prefix only, after this() has created Results. Unlike the container
        /// elements, nothing is parsed at construction.
        /// </summary>
        public CaseID(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
        }
    }
}
