using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using TypeCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType.Elems.TypeCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType
{
    /// <summary>
    /// This ValueType is a type code followed by data bytes 
    /// </summary>
    public class UserDefinedType : ContainerElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("UserDefinedType", Xml_Namespace.DNADataRecord);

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
        protected string _typeSpecificPrefix;

        /// <inheritdoc />
        public UserDefinedType()
        {
            Results = new List<Library.Classes.Result>();
            // Only Data is required. TypeCode is recognised but may be left out.
            MandatoryElements = new List<Xml_Information>
            { Data.Info };
        }

        /// <inheritdoc />
        public UserDefinedType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // The prefix must be set before Parse, because Refine builds the expected child names
            // from it.
            Parse();
        }

        /// <inheritdoc />
        protected override void Parse()
        {
            foreach (var childNode in RootNode.Elements()) Refine(childNode);
        }

        /// <summary>
        /// Adds the child element as the matching sub element of this container.
        /// </summary>
        public void Refine(XElement child)
        {
            // The expected name combines the prefix and the name, so the same prefix must be given
            // here as was used when the XML was written. Otherwise TypeCode and Data are both
            // treated as undefined.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TypeCode.Info.Name))
                Elements.Add(new TypeCode(child));
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Data.Info.Name))
                Elements.Add(new Data(child));
            else Elements.Add(new UndefinedElement(child));
        }
    }
}
