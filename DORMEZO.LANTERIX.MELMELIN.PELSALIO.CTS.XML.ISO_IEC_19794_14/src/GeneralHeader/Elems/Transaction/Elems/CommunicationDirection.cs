/*
 * Checks that the communication direction element holds one of two allowed words, and adds one
 * membership result to Results after the base checks. Transaction reads this element's Value to
 * decide whether its response-only rules R-005 to R-007 apply.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems
{
    /// <summary>
    /// Communication direction of the container: either transmitting a request, or a response.
    /// </summary>
    public class CommunicationDirection : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("CommunicationDirection",
            Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public CommunicationDirection()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public CommunicationDirection(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Transaction compares against "Response" with case-sensitive string equality, so this
            // list and that literal must stay in step.
            var allowedValues = new[] { "Request", "Response" };
            // RootNode.Value is the element's full text, so any surrounding whitespace is part of
            // the compared value.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
                allowedValues);
        }
    }
}
