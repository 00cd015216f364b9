/*
 * Wraps a Pedigree child named PedigreeComment as a single value. The node and prefix are stored,
 * and Test runs only the base checks. Pedigree.Refine creates it by comparing the prefixed child
 * name with Info.Name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable UnusedMember.Local

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems
{
    public class PedigreeComment : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        /// <summary>
        /// The XElement constructor chains here, so every instance starts with an empty Results
        /// list.
        /// </summary>
        public PedigreeComment()
        {
            Results = new List<Result>();
        }

        public PedigreeComment(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // Not Tested
        }

        #region Class Info Vars

        /// <summary>
        /// Only this name ties XML children to the class, through Pedigree.Refine.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PedigreeComment", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
