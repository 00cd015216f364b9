/*
 * Checks the major version number in the record's Version block. Test runs the base checks and
 * then appends the result of an equality test between the node's raw text and "5".
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Version.Elems
{
    public class Major : ValueElement
    {
        /// <summary>
        /// Uses the Common namespace, unlike the Version container, which is in the DNA data record
        /// namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Major", Xml_Namespace.Common);

        public Major()
        {
            Results = new List<Result>();
        }

        public Major(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        /// <summary>
        /// The expected value is the string "5". Requiring another major version means changing
        /// this literal.
        /// </summary>
        private Result ValueTest() =>
            AssertTest.Equal(eLevel.L1, "Quality Check Plan R-004 - In an XML document following this document, the version field shall contain major version 5 and minor revision 0.", RootNode.Value, "5");
    }
}
