/*
 * Holds a DnaFsaCategory value and checks it. Test runs the base checks, then adds one level-L1
 * result from AssertTest.MemberOf. That call compares the node's text with the two allowed words
 * Sample and Ladder.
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
    public class DnaFsaCategory : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public DnaFsaCategory()
        {
            Results = new List<Result>();
        }

        public DnaFsaCategory(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // ValueTest adds exactly one result per Test call, so calling Test twice records the
            // check twice.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// Reads RootNode.Value, which in LINQ to XML is the element's concatenated text content,
        /// passed untrimmed. For example, &lt;DnaFsaCategory&gt;Sample&lt;/DnaFsaCategory&gt;
        /// yields "Sample". RootNode must be set, so the parameterless constructor alone is not
        /// enough.
        /// </summary>
        private Result ValueTest()
        {
            string[] allowedItems = {"Sample", "Ladder"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - " + "Is Value Present EQ Allowed Value?",
                RootNode.Value, allowedItems);
        }

        #region Class Info Vars

        public static Xml_Information Info = new Xml_Information("DnaFsaCategory", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
