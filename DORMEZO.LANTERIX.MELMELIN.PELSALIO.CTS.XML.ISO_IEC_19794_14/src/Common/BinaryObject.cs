using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common
{
    /// <summary>
    /// The Binary Type defined by ANSI/PELSALIO-MELMELIN 2011:2011 as a series of one or more hexadecimal characters(‘0’-‘F’) in capital
    /// letters a capital letter, with the initial character pair identifying the most significant byte ignored and dash embedded 
    /// every two characters.It represents a series of octets that are to be interpreted in a form defined per the specified type. 
    /// </summary>
    public class BinaryObject : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("BinaryObject", Xml_Namespace.DNADataRecord);

        /// <summary>
        /// This string is used to create an intuitive element name for child elements of this container element.
        /// </summary>
        /// <example>
        /// For instance, a Padding member of a . As such, it must contain the NBISDataContainer_GeneralHeader_Padding element.
        /// However, since it is a padding item, it would be rather tedious to write out GeneralHeader_Padding every time you wanted to
        /// create a Padding item, or further refine your final XML file. Therefore, there is a variable called TypeSpecificPrefix
        /// within this class. In the example given for the element GeneralHeader_Padding, TypeSpecificPrefix would be 'GeneralHeader'.
        /// The resulting automatically generated Xml_Information.Name for the Example would be 'Padding'. If you simply wish to
        /// reference it numerous time, (and due to the element name 'Header' itself being rather non-descriptive), it would be
        /// possible to set TypeSpecificPrefix to 'Padding' and simply reference the sub element later on as PaddingHeader. That is
        /// the default behaviour of this string. If you want to direct reference the child element, you would use
        /// XElement_Paddingheader directly in your code. If you use the custom element refined with TypeSpecificPrefix structures,
        /// it would be possible to do XElement_PaddingHeader = new XElement(PaddingHeader.FullLocalName);.
        /// </example>
        private readonly string _typeSpecificPrefix;

        /// <inheritdoc />
        public BinaryObject()
        {
            Results = new List<Library.Classes.Result>();
        }

        /// <inheritdoc />
        public BinaryObject(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // The prefix is kept but is not read anywhere in this class.
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <inheritdoc />
        public override void Test()
        {
            // No hexadecimal or dash format rule is checked here. Only the inherited tests run, so
            // any text is accepted.
            base.Test();
        }
    }
}
