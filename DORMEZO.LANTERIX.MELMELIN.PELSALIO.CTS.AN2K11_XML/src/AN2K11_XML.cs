/*
 * Runs a conformance check of an XML transaction file against the 2011 NIEM standard by extending
 * NiemCts with a NiemTransaction2011 as the transaction under test. Each constructor, and each
 * successful ParseFileAsTransaction, builds a new NiemTransaction2011 and then refreshes
 * _standardInfo from it, so the two fields are replaced together. CheckReservedCharTypes scans the
 * file for reserved Unicode code points, adds one result describing what it found, and returns the
 * read text through its out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11_XML
{
    /// <summary>
    /// Defines the <see cref="AN2K11_Xml" />.
    /// </summary>
    [XmlInclude(typeof(NiemTransaction2011))]
    [XmlInclude(typeof(ReservedCharacters))]
    [XmlInclude(typeof(Xml_Sanitizer))]
    [XmlInclude(typeof(Report))]
    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(NiemTransaction))]
    public class AN2K11_Xml : NiemCts
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AN2K11_Xml" /> class.
        /// </summary>
        public AN2K11_Xml()
        {
            // With no paths there is no root to read, so the transaction is built empty;
            // _standardInfo can still be taken from it because StandardUnderTest on
            // NiemTransaction2011 does not depend on parsed content.
            TransactionUnderTest = new NiemTransaction2011();
            _standardInfo        = TransactionUnderTest.StandardUnderTest;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="AN2K11_Xml" /> class.
        /// </summary>
        /// <param name="xsdPath">The <see cref="string" />.</param>
        /// <param name="xmlPath">The <see cref="string" />.</param>
        public AN2K11_Xml(string xsdPath, string xmlPath) : base(xsdPath, xmlPath)
        {
            // GetRoot() is called only after the base constructor has run with both paths.
            TransactionUnderTest = new NiemTransaction2011(GetRoot());
            _standardInfo        = TransactionUnderTest.StandardUnderTest;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The ParseFileAsTransaction.
        /// </summary>
        /// <returns>The <see cref="bool" />.</returns>
        public override bool ParseFileAsTransaction()
        {
            // A new ValueContainerTests is created before parsing, so each parse starts with its
            // own tester rather than one left over from an earlier run.
            ValueContainerTester = new ValueContainerTests();
            if (base.ParseFileAsTransaction())
            {
                TransactionUnderTest = new NiemTransaction2011(GetRoot());
                _standardInfo        = TransactionUnderTest.StandardUnderTest;
                // The outcome is the transaction's own Parse(). When the base step returns false,
                // no transaction is built, so TransactionUnderTest and _standardInfo keep their
                // previous values.
                return TransactionUnderTest.Parse();
            }
            return false;
        }

        /// <summary>
        /// The CheckReservedCharTypes.
        /// </summary>
        /// <returns>The <see cref="bool" />.</returns>
        protected override bool CheckReservedCharTypes(out string cleanedFile)
        {
            // Step 1 - Claim all participating objects.
            var reservedCharacters =
                new ReservedCharacters();
                // The same message text is reported whether the file passes or warns; only the
                // result status and the appended details differ.
                string level3Error = string.Format("The XML document shall not contain {0}. ",
                               reservedCharacters.Description);
            // ReadToEnd fills this list with the reserved code points it finds; it may hold
            // repeats, which Distinct removes below.
            List<int> invalidCharacters = new List<int>();


            // FileMode.Open needs an existing file at FileUnderTestPath; a missing file makes the
            // FileStream constructor throw before any result is recorded. The using block disposes
            // the sanitizer as soon as the text has been read.
            using (var cleanFileStream =
                new Xml_Sanitizer(
                    new FileStream(FileUnderTestPath, FileMode.Open)))
            {
                // Step 2 - Read the file.
                cleanedFile = cleanFileStream.ReadToEnd(invalidCharacters,reservedCharacters.ReservedUnicodePoints);
            }

            // An empty list means no reserved code point was found, and the check passes with an
            // Ok result.
            if (invalidCharacters.Count == 0)
            {
                Results.Add(new Result(eLevel.L2, "NIEM-Reserved Character Types",
                    eResult.Ok, level3Error));
                return true;
            }

            // There are invalid characters.
            invalidCharacters = invalidCharacters.Distinct().ToList();
            string charlist = String.Empty;
            // Each distinct code point is appended as its Unicode point string followed by ", ",
            // so two points A and B give "A, B, ".
            charlist = invalidCharacters.Aggregate(charlist,(current, sValid) => current + Library.Hex.IntToUnicodePointString(sValid) + ", ");

            // Remove the trailing separator
            charlist = charlist.Remove(charlist.LastIndexOf(' '));
            // The previous line cut from the last space, turning "A, B, " into "A, B,", and this
            // line cuts from the last comma to give "A, B". The list is non-empty here, so both
            // separators exist and LastIndexOf cannot return -1.
            charlist = charlist.Remove(charlist.LastIndexOf(','));
            // The result is a warning rather than a failure, because later tests run on the
            // cleaned text with these characters left out.
            Results.Add(new Result(eLevel.L2, "NIEM-Reserved Character Types", eResult.Warning, ($"{level3Error}" +
                                                                                          " Invalid characters present: " + $"({charlist}). " + "All further tests will ignore these invalid characters.")));
            // The cleaned text is still the document to search and validate, so true here as well:
            // the flag tells the caller that cleanedFile holds text, not a path.
            return true;
        }
        #endregion
    }
}
