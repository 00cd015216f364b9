/*
 * Sets up NiemTransaction2013 as the transaction under test for an XML conformance check, and
 * keeps _standardInfo equal to that transaction's StandardUnderTest. Parsing runs the inherited
 * NiemCts parse first. Only if that succeeds is the transaction rebuilt from the parsed root and
 * parsed itself. Reserved-character cleaning is turned off.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13_XML
{
    [XmlInclude(typeof(ReservedCharacters))]
    [XmlInclude(typeof(NiemTransaction2013))]
    [XmlInclude(typeof(Report))]
    [XmlInclude(typeof(Xml_Sanitizer))]
    [XmlInclude(typeof(NiemTransaction))]
    [XmlInclude(typeof(Result))]
    public class AN2K13_Xml : NiemCts
    {
        public AN2K13_Xml()
        {
            TransactionUnderTest = new NiemTransaction2013();
            _standardInfo = TransactionUnderTest.StandardUnderTest;
        }

        /// <summary>
        /// The base constructor runs first with both paths, so GetRoot() in the body can supply the
        /// root that the transaction is built from.
        /// </summary>
        public AN2K13_Xml(string xsdPath, string xmlPath) : base(xsdPath, xmlPath)
        {
            TransactionUnderTest = new NiemTransaction2013(GetRoot());
            _standardInfo = TransactionUnderTest.StandardUnderTest;
        }

        public override bool ParseFileAsTransaction()
        {
            // Replaced on every call, before the inherited parse runs.
            ValueContainerTester = new ValueContainerTests_An2013();

            if (base.ParseFileAsTransaction())
            {
                // The transaction is rebuilt from the root that the base parse just produced, and
                // its own Parse result becomes the return value. When the base parse fails, the
                // method returns false and the earlier transaction and _standardInfo stay as they
                // were.
                TransactionUnderTest = new NiemTransaction2013(GetRoot());
                _standardInfo = TransactionUnderTest.StandardUnderTest;
                return TransactionUnderTest.Parse();
            }
            return false;
        }
        
        /// <summary>
        /// Always reports false and hands back FileUnderTestPath unchanged, so no cleaned copy of
        /// the file is ever produced.
        /// </summary>
        protected override bool CheckReservedCharTypes(out string cleanedFile)
        {
            cleanedFile = FileUnderTestPath;
            return false;
        }
    }
}
