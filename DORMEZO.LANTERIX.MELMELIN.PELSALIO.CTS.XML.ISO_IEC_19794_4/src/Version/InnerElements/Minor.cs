/*
 * Checks the Minor version element. Test runs the base checks and then appends one Level 1 result
 * that compares the element's text with "0". The node constructor stores the node without parsing,
 * after chaining for an empty Results list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.Version.InnerElements
{
    public class Minor : ValueElement
    {
        #region Constructors

        public Minor()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public Minor(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Base results come first, and this value check is appended after them.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest()); //Test Number 1
        }

        /// <summary>
        /// Reads RootNode, which only the XElement constructor sets. No trimming or numeric parsing
        /// is done before the comparison.
        /// </summary>
        private Library.Classes.Result ValueTest()
        {
            const eLevel testType = eLevel.L1;
            const string name = "Test Number X2 - Is Value Present EQ Allowed Value?";

            // Compares plain text, so " 0" or "00" fail; Value also joins the text of any
            // child nodes.
            return AssertTest.Equal(testType,
                name,
                RootNode.Value,
                "0" //It Should Be 
                );
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("Minor", Xml_Namespace.Common);

        #endregion
    }
}
