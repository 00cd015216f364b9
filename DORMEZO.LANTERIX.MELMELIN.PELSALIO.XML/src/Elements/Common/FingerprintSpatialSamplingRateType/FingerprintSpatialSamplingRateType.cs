using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType
{
    /// <summary>
    /// <c>FingerprintSpatialSamplingRateType</c> is a class representing a $FingerprintSpatialSamplingRateType element.
    /// </summary>
    public class FingerprintSpatialSamplingRateType : ContainerElement
    {
        /// <summary>
        /// ScannerXSpatialSamplingRate and ScannerYSpatialSamplingRate inherit the SamplesPerUnit
        /// and UnitDimension refiners below, but each hides this Info with its own name.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("FingerprintSpatialSamplingRateType", Xml_Namespace.Common);

        /// <summary>
        /// <c>FingerprintSpatialSamplingRateType()</c> creates a new `FingerprintSpatialSamplingRateType` object.
        /// </summary>
        public FingerprintSpatialSamplingRateType() 
            : base()
        {
            // A fresh result list per instance. Subclass constructors assign it again, and the
            // later assignment wins.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>FingerprintSpatialSamplingRateType(root)</c> creates a new `FingerprintSpatialSamplingRateType` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$FingerprintSpatialSamplingRateType` object.</param>
        public FingerprintSpatialSamplingRateType(XElement root)
            : this()
        {
            // RootNode must be set before Parse reads the SamplesPerUnit and UnitDimension
            // children.
            RootNode = root;
            // Subclasses chain to the parameterless constructor and call Parse themselves, so
            // parsing happens once per object.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { SamplesPerUnit.Info.Name, (child, _) => new SamplesPerUnit(child) },
            { UnitDimension.Info.Name, (child, _) => new UnitDimension(child) }
        };
    }
}
