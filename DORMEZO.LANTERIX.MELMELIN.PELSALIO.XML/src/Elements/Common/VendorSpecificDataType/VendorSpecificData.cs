using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements;
using TypeCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements.TypeCode;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType
{
    /// <summary>
    /// <c>VendorSpecificData</c> is a class representing a $VendorSpecificData element.
    /// </summary>
    public class VendorSpecificData : ContainerElement
    {
        /// <summary>
        /// Static name and namespace record for this element. Parent containers use Info.Name as
        /// the key that routes a child XElement to this class, so renaming it changes which XML
        /// elements become VendorSpecificData.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("VendorSpecificData", Xml_Namespace.Common);

        /// <summary>
        /// <c>VendorSpecificData()</c> creates a new `VendorSpecificData` object.
        /// </summary>
        public VendorSpecificData() 
            : base()
        {
            // The parameterless constructor gives each instance its own empty result list, so test
            // results from one element never leak into another.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>VendorSpecificData(root, typeSpecificPrefix)</c> creates a new `VendorSpecificData` object from an XElement and Namespace prefix.
        /// </summary>
        /// <param name="root">An XElement representing the `$VendorSpecificData` object </param>
        /// <param name="typeSpecificPrefix">A string representing the namespace prefix of the element</param>
        public VendorSpecificData(XElement root, string typeSpecificPrefix)
            : this()
        {
            // RootNode must be set before Parse runs, because Parse reads the children of this
            // node.
            RootNode = root;
            // Parse runs while Namespace still holds whatever the base constructor left. The
            // prefix argument is applied only after the children are built.
            Parse();
            // The prefix is stored on this object only. The refiners below ignore their prefix
            // argument, so children never receive it.
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { TypeCode.Info.Name  , (child, _) => new TypeCode(child)   },
            { Data.Info.Name, (child, _) => new Data(child) }
        };
    }
}
