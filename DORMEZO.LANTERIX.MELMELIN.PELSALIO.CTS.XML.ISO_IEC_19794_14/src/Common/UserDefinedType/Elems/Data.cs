/*
 * Wraps the Data child of a UserDefinedType container, whose Refine creates it when a child's name
 * matches the prefixed Data name. It adds no checks of its own beyond the base ones.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType.Elems
{
    public class Data : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Data", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public Data()
        {
            Results = new List<Library.Classes.Result>();
        }

        /// <inheritdoc />
        public Data(XElement root) : this()
        {
            // Unlike the sibling value types, this constructor takes no prefix.
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
        }
    }
}
