/*
 * Holds the Operator value of an allele call. Test runs the base checks, then adds one level-L1
 * result from AssertTest.MemberOf. That call compares the node's text with Equal, BelowLowerLimit
 * and AboveUpperLimit.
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
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems
{
    public class Operator : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public Operator()
        {
            Results = new List<Result>();
        }

        public Operator(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // One result per Test call comes from this class.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// Reads RootNode.Value, the element's text content passed untrimmed. For example,
        /// &lt;Operator&gt;Equal&lt;/Operator&gt; gives "Equal". Supporting a new operator word
        /// means adding it to this array.
        /// </summary>
        private Result ValueTest()
        {
            string[] allowedItems = {"Equal", "BelowLowerLimit", "AboveUpperLimit"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - " + "Is Value Present EQ Allowed Value?",
                RootNode.Value, allowedItems);
        }

        #region Class Info Vars

        public static Xml_Information Info = new Xml_Information("Operator", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
