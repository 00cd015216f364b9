/*
 * Checks that the processing status of a transaction is Success or Fail. Test runs the base checks
 * and appends one membership result on the node text. Transaction's R-005 rule looks only at
 * whether this element exists, not at its value.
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
    public class TransactionProcessingStatus : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("TransactionProcessingStatus", Xml_Namespace.DNADataRecord_ed3);

        public TransactionProcessingStatus()
        {
            Results = new List<Result>();
        }

        public TransactionProcessingStatus(XElement root) : this()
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
            // Only these two spellings are in the list passed to the membership test, so any other
            // text is not a member.
            String[] ALLOWED_VALUES = {"Success","Fail"};

            Result r = AssertTest.MemberOf(eLevel.L1,
                "Test Number - Is Value Present EQ Allowed Value?",
                RootNode.Value,
                ALLOWED_VALUES);

            return r;
        }
    }

}
