/*
 * Validates the ConsentFormReference element inside the donor part of the DNA data record. It
 * stores the XML node and prefix on construction, and its Test relies entirely on the inherited
 * value checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems
{
    /// <summary>
    /// Validator for ConsentFormReference; only the inherited value checks apply.
    /// </summary>
    public class ConsentFormReference : ValueElement
    {
        /// <summary>
        /// Declared new so ConsentFormReference.Info hides the inherited static member; code
        /// reaching Info through the base type still sees the base value.
        /// </summary>
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("ConsentFormReference", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public ConsentFormReference()
        {
            // Each instance gets its own list, so results are never shared between elements.
            Results = new List<Result>();
        }

        /// <summary>
        /// The default constructor runs first, so the result list is ready before RootNode and
        /// Namespace are set.
        /// </summary>
        public ConsentFormReference(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            // No element-specific rule follows, so any value accepted by the base checks is
            // accepted here.
            base.Test();
        }
    }
}
