using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements
{
    /// <summary>
    /// <c>TypeCode</c> is a class representing a $TypeCode element.
    /// </summary>
    public class TypeCode : ValueElement
    {
        /// <summary>
        /// Key used by VendorSpecificData.ElementRefiners to map a TypeCode child element to this
        /// class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("TypeCode", Xml_Namespace.Common);

        /// <summary>
        /// <c>TypeCode()</c> creates a new `TypeCode` object.
        /// </summary>
        public TypeCode() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one TypeCode element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>TypeCode(root)</c> creates a new `TypeCode` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$TypeCode` object.</param>
        public TypeCode(XElement root)
            : this()
        {
            // Only the node is stored. As a ValueElement it has no refiners and no Parse call
            // here, so nested children are not turned into element objects.
            RootNode = root;
        }
    }
}
