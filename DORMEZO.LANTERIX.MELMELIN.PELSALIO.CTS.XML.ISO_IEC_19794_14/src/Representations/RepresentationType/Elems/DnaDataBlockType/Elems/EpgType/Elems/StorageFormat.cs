/*
 * Holds the storage format of an EPG element. Unlike the DnaFsa StorageFormat of the same name,
 * its Test runs only the base checks and compares the value against no allowed list.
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
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.EpgType.Elems
{
    public class StorageFormat : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public StorageFormat()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Stores the node and prefix only. Nothing here reads the text, so any value passes this
        /// class.
        /// </summary>
        public StorageFormat(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // Not tested
        }

        #region Class Info Vars

        /// <summary>
        /// Same element name as the DnaFsa StorageFormat; which class handles a node depends on the
        /// container that creates it.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("StorageFormat", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
