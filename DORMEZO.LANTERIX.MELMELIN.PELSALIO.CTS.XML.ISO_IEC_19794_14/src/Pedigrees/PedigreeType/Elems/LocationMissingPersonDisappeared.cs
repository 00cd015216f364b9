/*
 * Wraps the Pedigree child named LocationMissingPersonDisappeared in the DNADataRecord namespace
 * as one value. The constructor keeps the node and prefix. Test adds nothing beyond the base
 * checks. Pedigree.Refine creates it when a child's name, combined with the pedigree's prefix,
 * equals Info.Name combined the same way.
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
    public class LocationMissingPersonDisappeared : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        /// <summary>
        /// Chained from the XElement constructor so Results exists before RootNode is set.
        /// </summary>
        public LocationMissingPersonDisappeared()
        {
            Results = new List<Result>();
        }

        public LocationMissingPersonDisappeared(XElement root, string typeSpecificPrefix) : this()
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
        /// Pedigree.Refine reads this name to recognise the child, so renaming it changes which XML
        /// elements reach this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("LocationMissingPersonDisappeared", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
