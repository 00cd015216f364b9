/*
 * Holds the storage format of a DnaFsa element and checks it. Test runs the base checks, then adds
 * one level-L1 result from AssertTest.MemberOf. That call matches the node's text against ab1, fsa
 * and hid.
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
    public class StorageFormat : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public StorageFormat()
        {
            Results = new List<Result>();
        }

        public StorageFormat(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // Exactly one result is added by this class per Test call.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Extending the accepted formats means adding to this array. The test label passed
            // below stays the generic one shared with the other enumerated elements.
            string[] allowedItems = {"ab1", "fsa", "hid"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - " + "Is Value Present EQ Allowed Value?",
                RootNode.Value, allowedItems);
        }

        #region Class Info Vars

        /// <summary>
        /// The same element name is used by the EpgType StorageFormat; the two are told apart only
        /// by which container's Refine creates them.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("StorageFormat", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
