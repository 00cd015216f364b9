using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13_XML
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read these types where only a base or object type is
    /// declared, so every concrete type that can sit in this object graph belongs in this list.
    /// </summary>
    [XmlInclude(typeof(ReservedCharacters))]
    [XmlInclude(typeof(NiemTransaction2013))]
    [XmlInclude(typeof(Report))]
    [XmlInclude(typeof(Xml_Sanitizer))]
    [XmlInclude(typeof(NiemTransaction))]
    [XmlInclude(typeof(Result))]
    public class AN2K13_Xml : NiemCts
    {
        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires; it starts with an empty 2013
        /// transaction that is not tied to any file.
        /// </summary>
        public AN2K13_Xml()
        {
            TransactionUnderTest = new NiemTransaction2013();
            _standardInfo = TransactionUnderTest.StandardUnderTest;
        }

        public AN2K13_Xml(string xsdPath, string xmlPath) : base(xsdPath, xmlPath)
        {
            TransactionUnderTest = new NiemTransaction2013(GetRoot());
            _standardInfo = TransactionUnderTest.StandardUnderTest;
        }

        public override bool ParseFileAsTransaction()
        {
            // The 2013 value tester is assigned before the base parse runs, so that parse already
            // sees it.
            ValueContainerTester = new ValueContainerTests_An2013();

            if (base.ParseFileAsTransaction())
            {
                TransactionUnderTest = new NiemTransaction2013(GetRoot());
                // The transaction is rebuilt from the root after the base parse succeeds, and its
                // own Parse result is returned; when the base parse fails, the earlier transaction
                // and standard stay as they were.
                _standardInfo = TransactionUnderTest.StandardUnderTest;
                return TransactionUnderTest.Parse();
            }
            return false;
        }
        
        /// <summary>
        /// Reads the file without its reserved characters; the cleaned text is what the searcher and
        /// validator load.
        /// </summary>
        protected override bool CheckReservedCharTypes(out string cleanedFile)
        {
            // Step 1 - Claim all participating objects.
            var antireservedCharacters =
                new ReservedCharacters();
                // This text is shared by the success result and the conditional result, so both of
                // them name the same rule.
                string level3Error = string.Format("The XML document shall not contain {0}. ",
                               antireservedCharacters.Description);
            List<int> invalidCharacters = new List<int>();


            // The sanitizer owns the file stream, and disposing it at the end of the block also
            // releases the file.
            using (var cleanFileStream =
                new Xml_Sanitizer(
                    new FileStream(FileUnderTestPath, FileMode.Open)))
            {
                // Step 2 - Read the file.
                cleanedFile = cleanFileStream.ReadToEnd(invalidCharacters,antireservedCharacters.ReservedUnicodePoints);
            }

            // An empty list means the sanitizer found no reserved code point anywhere in the file.
            if (invalidCharacters.Count == 0)
            {
                Results.Add(new Result(eLevel.L2, "NIEM-Reserved Character Types",
                    eResult.Ok, level3Error));
                return true;
            }

            // There are invalid characters.
            invalidCharacters = invalidCharacters.Distinct().ToList();
            // The list is de-duplicated first, so each code point appears once. For example, hits
            // 0x01, 0x01, 0x0B become two entries.
            string charlist = String.Empty;
            // Each entry ends with ", ", so the last one leaves a trailing comma and space that
            // must be trimmed afterwards.
            charlist = invalidCharacters.Aggregate(charlist,(current, sValid) => current + Library.Hex.IntToUnicodePointString(sValid) + ", ");

            // Remove the trailing separator
            charlist = charlist.Remove(charlist.LastIndexOf(' '));
            // The space is cut first, so LastIndexOf(',') now finds the trailing comma. For
            // example, "A, B, " becomes "A, B, " then "A, B," then "A, B".
            charlist = charlist.Remove(charlist.LastIndexOf(','));
            // The result is a warning rather than a failure, because later tests run on the
            // cleaned text with these characters left out.
            Results.Add(new Result(eLevel.L2, "NIEM-Reserved Character Types", eResult.Warning, ($"{level3Error}" +
                                                                                          " Invalid characters present: " + $"({charlist}). " + "All further tests will ignore these invalid characters.")));
            // The cleaned text is still the document to search and validate, so true here as well:
            // the flag tells the caller that cleanedFile holds text, not a path.
            return true;
        }
    }
}
