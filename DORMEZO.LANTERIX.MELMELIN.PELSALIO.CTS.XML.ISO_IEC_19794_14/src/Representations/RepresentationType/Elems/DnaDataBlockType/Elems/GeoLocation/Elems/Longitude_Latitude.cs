/*
 * Declares the two coordinate value elements of a sample collection location. Each stores the
 * XElement its parent passes in and, when Test is called, runs only the base ValueElement checks.
 * No range or number-format test is applied to either coordinate here. The Info names are what
 * GeoLocationType compares child element names against.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.Elems
{
    /// <summary>
    /// Its Test adds nothing beyond the base checks, so a value outside the usual longitude range
    /// produces no Result from this class.
    /// </summary>
    public class Longitude : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public Longitude() : base() { Results = new List<M>(); }

        public Longitude(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Info
        /// <summary>
        /// Must match the child element name exactly, because GeoLocationType uses it both to
        /// recognise the child and in its mandatory list.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Longitude", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Like Longitude, it runs only the base value checks; no bound is placed on the value here.
    /// </summary>
    public class Latitude : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public Latitude() : base() { Results = new List<M>(); }

        public Latitude(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Info
        public static Xml_Information Info = new Xml_Information("Latitude", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
