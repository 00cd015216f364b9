using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.IdType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.IdType
{
    /// <summary>
    /// An identifier as a name/value pair; both IdName and IdValue are mandatory.
    /// </summary>
    public class IdType : ContainerElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "IdType", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the IdType class.
        /// </summary>
        public IdType()
        {
            this.Results = [];
            this.MandatoryElements =
            [
                IdName.Info,
                IdValue.Info
            ];
        }

        /// <summary>
        /// This constructor generates a new instance of the IdType class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public IdType(System.Xml.Linq.XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            // The type-specific prefix is stored as Namespace before Parse, so parsing sees it;
            // the refiners below ignore their prefix argument.
            this.Namespace = typeSpecificPrefix;
            this.Parse();
            return;
        }

        #endregion

        #region Element Refiner

        /// <summary>
        /// Each child name maps to a fresh element built from that child; the name strings come
        /// from each class's Info so they stay in step with the element definitions.
        /// </summary>
        public override Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>>()
        {
            {
                // String type identifying field name of element to be mapped, found within Info static variable
                IdName.Info.Name,

                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new IdName(child);
                }
            },
            {
                IdValue.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new IdValue(child);
                }
            }
        };

        #endregion
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.IdType.Elems
{
    public class IdName : ValueElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "IdName", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the IdName class.
        /// </summary>
        public IdName()
        {
            this.Results = [];
        }

        /// <summary>
        /// This constructor generates a new instance of the IdName.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public IdName(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion

		/// <summary>
		/// IdName adds no checks of its own beyond the base ValueElement tests, so an empty name is
		/// not flagged here.
		/// </summary>
		public override void Test()
		{
			base.Test();
			
			return;
		}
    }

    public class IdValue : ValueElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "IdValue", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the IdValue class.
        /// </summary>
        public IdValue()
        {
            this.Results = []; 
        }

        /// <summary>
        /// This constructor generates a new instance of the IdValue class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public IdValue(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion

		/// <summary>
		/// IdValue, like IdName, relies only on the base tests; presence is enforced by the
		/// parent's MandatoryElements, not by a content check.
		/// </summary>
		public override void Test()
		{
			base.Test();
			
			return;
		}
    }

}
