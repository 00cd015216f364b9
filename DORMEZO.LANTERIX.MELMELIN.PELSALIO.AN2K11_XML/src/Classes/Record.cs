using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes
{
    /// <remarks>
    /// Types that are added at runtime, shall be added here.
    /// </remarks>
    [XmlInclude(typeof(StringBuilder))]
    public abstract class Record : Element, IHasRecordType
    {
        #region Constructors and Derived Properties
        /// <summary>
        /// Parameter-less constructor needed for serialization
        /// </summary>
        public Record() { }

        /// <summary>
        /// Parameterized constructor warns of uninitialized Xml-dependent fields.
        /// </summary>
        /// <param name="root">The root node of the element.</param>
        /// <param name="recType">The BIR Record Type of the record.</param>
        protected Record(XmlNode root, uint recType) : base(root) 
        {
            // Records may occur any number of times, including none: min is 0, and a null max is
            // never exceeded by the cardinality check.
            CardinalityMax = null;
            CardinalityMin = 0;
            RecordType = recType;
        }

        /// <summary>
        /// FormattedImage and ImageFormat keep their defaults until Test finds a base64 binary
        /// object in the record.
        /// </summary>
        public ImageClass FormattedImage { get; set; }

        public eImageFormat ImageFormat { get; set; }

        /// <summary>
        /// Example: RecordType 4 with root &lt;a:X&gt; gives "Type-4 Record: &lt;a:X&gt;".
        /// </summary>
        public override string Title { get { return string.Format("Type-{0} Record: <{1}>", RecordType, RootNode.Name); } }

        /// <summary>
        /// Replaces Element's "&lt;name&gt;" title, so record test names read like
        /// "P-Type4-4.001-First" after the prefix.
        /// </summary>
        public override string TestTitle { get { return string.Format("Type{0}", RecordType); } }

        public uint RecordType { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Every element should be capable of parsing incoming Xml information.
        /// </summary>
        /// <remarks>Since records are constructed at deserialization time, there is no parsing here such as in other
        /// elements.</remarks>
        public override void Parse()
        { }



        /// <summary>
        /// Returns a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Without an argument every result is printed, not only errors.
            return ToString(false);
        }

        /// <summary>
        /// Returns a string of the Title element, Results from all Tests and ToString() from its' embedded elements.
        /// </summary>
        /// <returns>The title, test results and element information.</returns>
        public override string ToString(bool errorsOnly)
        {
            StringBuilder sb = new StringBuilder();

            // Layout: title, break, the record's own results, break, then each child's text after
            // a blank line. AppendLine of Environment.NewLine writes two line breaks.
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.HardBreak);

            sb.Append(PrintResults(errorsOnly));
            sb.AppendLine(StringMarkup.HardBreak);
            
            foreach (var ele in Elements)
            {
                sb.AppendLine(System.Environment.NewLine);
                // Each child prints its own results here, since PrintResults covers only this
                // record's list.
                sb.Append(ele.ToString(errorsOnly));
            }
            
            return sb.ToString();
        }


        #endregion
        #region Helper Functions

        /// <summary>
        /// Returns the value of the element in the record that defines the record's category code.
        /// </summary>
        /// <returns>The value of the element in the record that defines the record's category code.</returns>
        /// <remarks>This function is used to determine if the record's information should be parsed and
        /// turned into a specific Type99 record.</remarks>
        public string GetRecordCategoryCode()
        {
            //Every Record has a RecordCategoryCode element embedded and is an element with a value
            //Since first condition should be true, only search through ValueElements using GetElementsByNameAndType
            List<ValueElement> element = GetElementsByNameAndType<ValueElement>(RecordCategoryCodeBase.Info).ToList();
            
            // Only direct children are searched. A record without a category code yields an empty
            // string, not null.
            if (element.Count == 0)
            {
                return string.Empty;
            }
            
            // If several are present, the first in child order is used.
            return element.First().GetValueString(false);
        }

        #endregion
        #region Validation - All
        /// <summary>
        /// Generic Record-level method for validation.  To be overridden by specific handlers.
        /// </summary>
        public override void Test()
        {
            // Searches the whole subtree and decodes only the first binary object found; later
            // ones are ignored.
            BinaryBase64ObjectBase element = GetElementsByNameAndType<BinaryBase64ObjectBase>(BinaryBase64ObjectBase.Info, true).FirstOrDefault();
            if (element != null)
            {
                byte[] image;
                element.GetBinaryImageValue(out image);
                // The format is detected first because GetImage takes it as input.
                ImageFormat = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Image.GetImageFormat(image);
                FormattedImage = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Image.GetImage(image, ImageFormat);
            } 
            
            // Child tests run before the record's own. The record's results go to its own list,
            // not the children's.
            base.Test();

            //Record-specific tests
            Results.Add(Test001First());

            // Type-1 records have no IDC field, so the two IDC results are never produced for
            // them.
            if (RecordType == 1)
                return;

            // Exists and Second are separate results: an IDC in the wrong position passes Exists
            // and fails Second.
            Results.Add(Test002Exists());
            Results.Add(Test002Second());
        }

        /// <summary>
        /// Retrieves the ImageReferenceIdentificationBase value for use with IDC_VALUEs and referencing only back images.
        /// </summary>
        /// <returns>The ImageReferenceIdentificationBase for use with IDC_VALUEs</returns>
        /// <remarks>Each record should have one and only one ImageReferenceIdentificationBase.  Because of this the element at index 0 can be grabbed.  However, if this is to change
        /// checking of a [Collection]OfForeignTextFormatElements also need to be checked for an ImageReferenceIdentificationBase element; so the function was returned as an IEnumerable
        /// so that when that occurs a list can be returned.</remarks>
        public virtual ImageReferenceIdentificationBase GetIDCElement()
        {
            // Matches by type among direct children only; returns null when none exists.
            var element = GetElementsByType<ImageReferenceIdentificationBase>();

            return element.FirstOrDefault();  
        }
        #endregion
        #region Validation - Level 1 (Generic)

        /// <summary>
        /// The first test shall ensure that the first element present in the record is the <biom:RecordCategoryCode>.
        /// </summary>
        /// <returns>Returns  Result object that will contain the data for the test case.</returns>
        /// <remarks>This is a Level I test because it is a requirement in all record types, so it would be wasteful to
        /// put it at each RecordType level.</remarks>
        private Result Test001First()
        {
            // Example: RecordType 4 gives the suffix "4.001-First".
            string resultName = TestNameFormat(string.Format("{0}.001-First", RecordType), An2K11_Xml.Niem);

            // An empty record fails here, so First() below never runs on an empty list.
            if (Elements.Count == 0)
            {
                return new Result(eLevel.L1, resultName, eResult.Error, "There are not elements present in the record.");
            }
            else
            {
                string firstElementName = this.Elements.First().GetRootName();
                // Compared by prefixed name, so the category code must use the expected prefix.
                bool correctElement = (firstElementName == RecordCategoryCodeBase.Info.FullyQualifiedElementName);
               
                string prefix = string.Format("The first element ({0}) in the record shall be <biom:RecordCategoryCode>.", firstElementName);
                return new Result(eLevel.L1, resultName, correctElement ? eResult.Ok : eResult.Error, prefix);
            }
        }

        /// <summary>
        /// The second test shall ensure that the IDC element is present in all Records.
        /// </summary>
        /// <returns>Returns  Result object that will contain the data for the test case.</returns>
        /// <remarks>This is a Level I test because it is a requirement in all record types, so it would be wasteful to
        /// put it at each RecordType level.</remarks>
        private Result Test002Exists()
        {
            string resultName = TestNameFormat(string.Format("{0}.002-Exists", RecordType), An2K11_Xml.Niem);
            // Any count above zero passes here.
            bool correctFound = (GetElementsByName(ImageReferenceIdentificationBase.Info).Count != 0);    //A count of zero should fail.
            return new Result(eLevel.L1, resultName, correctFound ? eResult.Ok : eResult.Error, "Each record (other than Type-1) shall include an IDC field.");
        }

        /// <summary>
        /// The third test shall ensure that the IDC element is the *second* element present in all Records.
        /// </summary>
        /// <returns>Returns  Result object that will contain the data for the test case.</returns>
        /// <remarks>This is a Level I test because it is a requirement in all record types, so it would be wasteful to
        /// put it at each RecordType level.</remarks>
        private Result Test002Second()
        {
            string resultName = TestNameFormat(string.Format("{0}.002-Second", RecordType), An2K11_Xml.Niem);
            // The Count guard keeps Elements[1] from throwing for records with zero or one child.
            bool correctFound = (Elements.Count > 1 && Elements[1].GetRootName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName);
            return new Result(eLevel.L1, resultName, correctFound ? eResult.Ok : eResult.Error, "The second element in every record (other than Type-1) shall be <biom:ImageReferenceIdentification>.");
        }
        #endregion
        #region Validation - Level 2 (Standard)
        /// <summary>
        /// Level 2 caller for the record for all Base Test Cases when passing in default values.
        /// </summary>
        /// <returns> A list of Base Test Cases for this record on the second level.</returns>
        protected Result TestMandatoryElementsPresent()
        {
            string resultName = TestNameFormat("MandatoryCondCode", An2K11_Xml.Niem);
            StringBuilder sb = new StringBuilder("All mandatory elements shall be present in the record. ");

            //If no mandatory elements, then nothing to test...Pass
            if (MandatoryElements == null || MandatoryElements.Count == 0)
            {
                // A null or empty mandatory list is an automatic pass.
                return new Result(eLevel.L1, resultName, eResult.Ok, "There are no mandatory requirements for elements in this record.");
            }
            else
            {
                //Aggregate errors
                List<string> errors = GetMissingMandatoryElements();

                //Prepare results
                int total = errors.Count;
                eResult res = total == 0 ? eResult.Ok : eResult.Error;

                if (res == eResult.Ok)
                {
                    return new Result(eLevel.L1, resultName, res, sb.ToString());
                }

                // Example: two missing elements give "(2) Missing mandatory elements:", and one
                // gives "(1) Missing mandatory element:".
                string prefix = string.Format("({0}) ", total) + (total > 1 ? "Missing mandatory elements:" : "Missing mandatory element:");
                
                sb.Append(string.Format("{0}", prefix));
                foreach (var errString in errors)
                {
                    // Each entry is written as " entry, ", so items end up separated by a comma
                    // and two spaces.
                    sb.Append(string.Format(" {0}, ", errString));
                }

                // This point is reached only with at least one error, so there is always a
                // trailing ", " to drop.
                sb.Remove(sb.Length - 2, 2);

                return new Result(eLevel.L1, resultName, res, sb.ToString());
            }
        }

        
        /// <summary>
        /// Counts the number of children elements in the record to make sure they fall within the cardinality checks.
        /// </summary>
        /// <returns>A test case case object for the tests performed.</returns>
        protected Result TestCardinality()
        {
            string resultName = TestNameFormat("Cardinality", An2K11_Xml.Niem);
            StringBuilder sb = new StringBuilder("All elements in the record shall conform to the cardinality requirements found in Annex G of the base standard. ");
            
            //Aggregate errors
            List<string> errors = GetCardinalityErrors();

            //Prepare results
            int total = errors.Count;
            eResult res = total == 0 ? eResult.Ok : eResult.Error;

            if (res == eResult.Ok)
            {
                // Unlike the mandatory-element test, this result is level TWO.
                return new Result(eLevel.L2, resultName, res, sb.ToString());
            }

            // Same message layout as the mandatory-element test: the count, a singular or plural
            // label, then the entries joined by commas.
            string prefix = string.Format("({0}) ", total) + (total > 1 ? "Cardinality errors present:" : "Cardinality error present:");
            sb.Append(string.Format("{0}", prefix));
            
            foreach (var errString in errors)
            {
                sb.Append(string.Format(" {0}, ", errString));
            }

            // At least one error exists here, so the trailing ", " is always present.
            sb.Remove(sb.Length - 2, 2);

            return new Result(eLevel.L2, resultName, res, sb.ToString());
        }
        #endregion

    }
}
