using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements;
using TypeCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements.TypeCode;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificData
{
    /// <summary>
    /// XML object definition for:
    /// 
    /// VendorSpecificData
    /// </summary>
    public class VendorSpecificData : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("VendorSpecificData", Xml_Namespace.Common);

        /// <summary>
        /// Only set by the parsing constructor; when an object is built from scratch it stays null.
        /// </summary>
        private readonly string _typeSpecificPrefix;


        /// <summary>
        /// Used to create a new object from scratch
        /// </summary>
        public VendorSpecificData()
        {
            // Results starts empty so a new object never holds a null list.
            Results = new System.Collections.Generic.List<Result>();
        }

        /// <summary>
        /// Used to create a new object from an existing XElement retrieved from a larger structure. Inherits from the default constructor.
        /// </summary>
        /// <param name="root">XML node from a larger structure that is a VendorSpecificData element</param>
        /// <param name="typeSpecificPrefix">Prefix used to match the names of the child elements</param>
        public VendorSpecificData(XElement root, string typeSpecificPrefix)
            : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Parse runs last because it reads RootNode and _typeSpecificPrefix; both must be
            // assigned before it is called.
            Parse();
        }

        /// <summary>
        /// This function takes the root node and parses the XML document assigning it to the different parameter varaibles.
        /// Children that are not recognized are kept as undefined elements.
        /// </summary>
        protected sealed override void Parse()
        {
            foreach (var child in RootNode.Elements())
            {
                // Each child's name is matched against the prefix combined with the known element
                // name; the comparison is exact, so a child carrying a different prefix falls
                // through to the undefined branch.
                if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TypeCode.Info.Name))
                {
                    Elements.Add(new TypeCode(child));
                }
                else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Data.Info.Name))
                {
                    Elements.Add(new Data(child));
                }
                else
                {
                    // Unrecognized children are kept rather than dropped, so no content of the
                    // element is lost and document order is preserved in Elements.
                    Elements.Add(new UndefinedElement(child));
                }

            }
        }

    }
}
