/*
 * Checks that the transaction's communication direction is either Request or Response. Test runs
 * the base checks and appends one result from a membership test on the node text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// CommunicationDirection
    /// values are: 
    /// 'Request'
    /// 'Response'
    /// </summary>
    public class CommunicationDirection : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("CommunicationDirection", Xml_Namespace.DNADataRecord_ed3);

        public CommunicationDirection()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Unlike the common value types, this constructor takes no namespace prefix. It stores
        /// only the node, after this() has created the result list.
        /// </summary>
        public CommunicationDirection(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Transaction's R-005 to R-007 rules act only when this value is exactly "Response",
            // so this list and those rules must stay in step.
            String[] ALLOWED_VALUES = { "Request", "Response" };
                    
            Result r = AssertTest.MemberOf(eLevel.L1,
                "Test Number - Is Value Present EQ Allowed Value?",
                RootNode.Value,
                ALLOWED_VALUES );
                
            return r;
        }
    }
}
