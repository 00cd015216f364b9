using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType
{
    /// <summary>
    /// <c>RegistryIDType</c> is a class representing a $RegistryIDType element.
    /// </summary>
    public class RegistryIDType : ContainerElement
    {
        /// <summary>
        /// Subclasses hide this field with their own Info. Only the refiners defined here are
        /// inherited, so DeviceID, Algorithm and CertificationID all accept Identifier and
        /// Organization children.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("RegistryIDType", Xml_Namespace.Common);

        /// <summary>
        /// <c>RegistryIDType()</c> creates a new `RegistryIDType` object.
        /// </summary>
        public RegistryIDType() 
            : base()
        {
            // A fresh result list per instance. Subclass constructors assign it again, and the
            // later assignment wins.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>RegistryIDType(root)</c> creates a new `RegistryIDType` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$RegistryIDType` object.</param>
        public RegistryIDType(XElement root)
            : this()
        {
            // RootNode must be set before Parse, which reads its children through ElementRefiners.
            RootNode = root;
            // Subclasses chain to the parameterless constructor and make their own Parse call, so
            // this constructor is never part of their construction and Parse runs once.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { Identifier.Info.Name, (child, _) => new Identifier(child) },
            { Organization.Info.Name, (child, _) => new Organization(child) }
        };
    }
}
