/*
 * Represents the BinaryObject value element of the DNA data record. Test runs only the inherited
 * ValueElement checks, and the constructors just create an empty result list and bind the XML node
 * and namespace prefix.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common
{
    public class BinaryObject : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("BinaryObject", Xml_Namespace.DNADataRecord_ed3);

        public BinaryObject()
        {
            Results = new List<Result>();
        }

        public BinaryObject(XElement root, String typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// Adds no checks of its own, so every result comes from the base Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
