using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType.QualityType
{
    /// <summary>
    /// <c>QualityType</c> is a class representing a $QualityType element.
    /// </summary>
    public class QualityType : ContainerElement
    {
        /// <summary>
        /// Quality inherits the refiners below but hides this Info with its own name.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("QualityType", Xml_Namespace.Common);

        /// <summary>
        /// <c>QualityType()</c> creates a new `QualityType` object.
        /// </summary>
        public QualityType() 
            : base()
        {
            // A fresh result list per instance. Subclass constructors assign it again, and the
            // later assignment wins.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>QualityType(root)</c> creates a new `QualityType` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$QualityType` object.</param>
        public QualityType(XElement root)
            : this()
        {
            // RootNode must be set before Parse reads the Algorithm, Score and
            // QualityCalculationFailed children.
            RootNode = root;
            // Quality chains to the parameterless constructor and parses on its own, so this call
            // is not part of Quality's construction.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { Algorithm.Info.Name, (child, prefix) => new Algorithm(child) },
            { Score.Info.Name, (child, prefix) => new Score(child) },
            { QualityCalculationFailed.Info.Name, (child, prefix) => new QualityCalculationFailed(child) }
        };
    }
}
