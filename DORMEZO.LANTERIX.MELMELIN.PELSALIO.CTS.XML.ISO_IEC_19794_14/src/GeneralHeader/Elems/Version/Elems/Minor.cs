/*
 * Checks that the minor version element's text equals "0", and adds one result to Results after
 * the base checks. Version creates this element when a child matches Minor's fully qualified name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Version.Elems
{
    /// <summary>
    /// Minor version number of this standard that SHALL be set to 0.
    /// </summary>
    public class Minor : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Minor", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public Minor()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public Minor(XElement root)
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
            // This shares its R-004 title with Major, so a failing version shows up as two results
            // of the same name, one from each element. The element's full text, including any
            // whitespace, is what gets compared against "0".
            return AssertTest.Equal(eLevel.L1,
                "Quality Check Plan R-004 - In an XML document following this document, the version field shall contain major version 4 and minor revision 0.",
                RootNode.Value, "0");
        }
    }
}
