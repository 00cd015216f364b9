/*
 * Validates the OffencePlace element of the DNA data record. The constructors set up an empty
 * result list, the XML node and the prefix, and Test adds nothing to the inherited value checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    /// <summary>
    /// Validator for OffencePlace; only the inherited value checks apply, so the place text is not
    /// restricted to a list.
    /// </summary>
    public class OffencePlace : ValueElement
    {
        /// <summary>
        /// Element name and namespace, held statically and shared by all instances.
        /// </summary>
        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("OffencePlace", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public OffencePlace()
        {
            // Starting with an empty list means Results holds only entries from this instance's
            // Test.
            Results = new List<Result>();
        }

        /// <summary>
        /// Calling this() first guarantees Results exists before Test can append to it.
        /// </summary>
        public OffencePlace(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            // Results therefore contains only the entries produced by the base value checks.
            base.Test();
        }
    }
}
