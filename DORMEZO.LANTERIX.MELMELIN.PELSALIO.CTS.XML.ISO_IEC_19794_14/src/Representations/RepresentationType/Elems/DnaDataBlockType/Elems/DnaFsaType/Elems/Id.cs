/*
 * Wraps the Id child of a DnaFsa element as a single value. The node and prefix are stored, and
 * Test runs only the base checks with no rule of its own. DnaFsa.Refine creates it when the
 * prefixed child name matches Info.Name.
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

// ReSharper disable once CheckNamespace
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaType.Elems
{
    public class Id : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public Id()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results exists. Unlike DnaFsa, it does not
        /// parse any children.
        /// </summary>
        public Id(XElement root, string typeSpecificPrefix) : this()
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
        /// Shares the simple name "Id" with any other Id class; only DnaFsa.Refine decides that
        /// this one is used.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Id", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
