/*
 * Attaches a list of MrtTestReference objects to a base Result. Every constructor chains down to
 * base(level, test, results, message) and then appends references, either given directly or built
 * by wrapping each MrtElement_Abs in a new MrtTestReference. ToString adds only the references
 * that have a defined path or statement, written as CSV. ConvertToMrtResults upgrades a list of
 * plain results in place, so each entry can carry references.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    [XmlInclude(typeof(MrtTestReference))]
    [XmlInclude(typeof(ResultMrt))]
    public class ResultMrt: Result
    {
        public ResultMrt() : base() { }
        /// <summary>
        /// Chains through the Result-plus-reference overload, so the copied result always gets one
        /// default-constructed reference, which HasReferences counts.
        /// </summary>
        public ResultMrt(Result res) : this(res, new MrtTestReference()) { }

        public ResultMrt(eLevel level, string test, eResult results, MrtTestReference testReference, string message = "") : 
            base(level, test, results, message)
        {
            // A null reference leaves the list empty instead of adding a null entry, which
            // DefinedTestReferences would dereference.
            if (testReference == null) { return; }
            TestReferences.Add(testReference);
        }

        public ResultMrt(eLevel level, string test, eResult results, MrtElement_Abs refEle, string message = "") :
            this(level, test, results, 
                new MrtTestReference(refEle), message)
        { }
        
        /// <summary>
        /// A call with no message argument resolves to this overload rather than the one with an
        /// optional message, and it behaves the same with an empty message.
        /// </summary>
        public ResultMrt(eLevel level, string test, eResult results, MrtTestReference testReference) :
            base(level, test, results, String.Empty)
        {
            if (testReference == null) { return; }
            TestReferences.Add(testReference);
        }

        public ResultMrt(eLevel level, string test, eResult results, MrtElement_Abs refEle) : 
            this(level, test, results, 
                new MrtTestReference(refEle))
        { }

        public ResultMrt(eLevel level, string test, eResult results, 
            IEnumerable<MrtTestReference> testReferences, string message = "") :
            base(level, test, results, message)
        {
            if (testReferences == null) { return; }
            TestReferences.AddRange(testReferences);
        }

        /// <summary>
        /// Unlike the reference-list overloads, there is no null check here, so a null refEles
        /// throws in the foreach.
        /// </summary>
        public ResultMrt(eLevel level, string test, eResult results,
            IEnumerable<MrtElement_Abs> refEles, string message = "") : base(level, test, results, message)
        {
            foreach (var element in refEles)
            {
                TestReferences.Add(new MrtTestReference(element));
            }
        }

        public ResultMrt(eLevel level, string test, eResult results,
            IEnumerable<MrtTestReference> testReferences) :
            base(level, test, results, String.Empty)
        {
            if (testReferences == null) { return; }
            TestReferences.AddRange(testReferences);
        }

        public ResultMrt(eLevel level, string test, eResult results,
            IEnumerable<MrtElement_Abs> refEles) :
            this(level, test, results, refEles, string.Empty)
        { }

        /// <summary>
        /// Copies level, test, results and message from the given result, so a null result throws
        /// when its properties are read.
        /// </summary>
        public ResultMrt(Result result, MrtTestReference testReference) :
            this(result.Level, result.Test, result.Results, testReference, result.Message)
        { }
        public ResultMrt(Result result, IEnumerable<MrtTestReference> testReferences) :
            this(result.Level, result.Test, result.Results, testReferences, result.Message)
        { }

        public ResultMrt(Result result, MrtElement_Abs referenceElement) :
            this(result.Level, result.Test, result.Results, referenceElement, result.Message)
        { }
        public ResultMrt(Result result, IEnumerable<MrtElement_Abs> referenceElements) :
            this(result.Level, result.Test, result.Results, referenceElements, result.Message)
        { }

        /// <summary>
        /// Test references generally have their own way of determining the reference statement,
        /// this list will only contain test references that have a defined reference
        /// path or assigned reference statement.
        /// </summary>
        [XmlIgnore]
        public List<MrtTestReference> DefinedTestReferences =>
            TestReferences.Where(tr => !tr.IsReferencePathUndefined()
                                       || !String.IsNullOrEmpty(tr.ReferenceStatement))
                .ToList();

        /// <summary>
        /// A public field, so XML serialization writes it, while the derived DefinedTestReferences
        /// is marked XmlIgnore.
        /// </summary>
        public List<MrtTestReference> TestReferences = new List<MrtTestReference>();

        public override string ToString()
        {
            // If no reference has a defined path or statement, the CSV is empty and the output is
            // just base.ToString().
            if (String.IsNullOrEmpty(TestReferencesToCsvString()))
            {
                return base.ToString();
            }
            // The plural label counts all references, defined or not, so two references with only
            // one defined still print "References".
            return $"{base.ToString()} | " +
                   $"Test {(TestReferences.Count > 1 ? "References" : "Reference")}: " +
                   $"{TestReferencesToCsvString()}";
        }

        public bool HasReferences()
        {
            // Returns false for a null or empty list and true for any reference, defined or not.
            if (this.TestReferences == null || !this.TestReferences.Any()) { return false; }
            return this.TestReferences.Any();
        }

        protected string TestReferencesToCsvString()
        {
            return CsvFormat.GetCsvFromList(DefinedTestReferences, true);
        }

        public static void ConvertToMrtResults(List<Result> results, MrtTestReference testRef = null)
        {
            if (results == null || !results.Any()) { return; }
            for (int index = 0; index < results.Count; index++)
            {
                // Entries that are already ResultMrt keep their existing references, and testRef
                // is not added to them.
                if (results[index] is ResultMrt) { continue; }
                // The cast gives both branches a common type. A non-null testRef is one instance
                // shared by every converted entry, while a null one gives each entry its own new
                // reference.
                results[index] = testRef == null
                    ? (Result) new ResultMrt(results[index])
                    : new ResultMrt(results[index], testRef);
            }
        }
    }
}
