using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems
{
    /// <summary>
    /// Represents the MitoPolymorphism type - MitoPolymorphismBase
    /// </summary>
    public class MitoPolymorphismBase : ValueElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public MitoPolymorphismBase()
        {
            // Only the result list is set up here; this is a value element and has no mandatory
            // children.
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoPolymorphismBase(XElement root, string typeSpecificPrefix) : this()
        {
            // The prefix is stored but not used by this class, since no parsing happens below a
            // value element.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        private readonly string _typeSpecificPrefix;
        #endregion Constructors

        /// <summary>
        /// This method runs all other test for this class instance.
        /// </summary>
        public override void Test()
        {
            // No checks of its own beyond the base value element tests.
            base.Test();
        }

        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(MitoPolymorphismBase).Name, Xml_Namespace.DNADataRecord);
        #endregion Info
    }
    /// <summary>
    /// Represents the MitoPolymorphism type - MitoPolymorphismSite
    /// </summary>
    public class MitoPolymorphismSite : ValueElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public MitoPolymorphismSite()
        {
            // Site is one of the two mandatory children of MitoPolymorphism, so a record without
            // it is flagged by the parent's mandatory check.
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoPolymorphismSite(XElement root, string typeSpecificPrefix) : this()
        {
            // Unlike the container constructors, this does not call Parse, because a value element
            // has no child elements to refine.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        private readonly string _typeSpecificPrefix;
        #endregion Constructors

        /// <summary>
        /// This method runs all other test for this class instance.
        /// </summary>
        public override void Test()
        {
            // Only the base value element tests run for the site.
            base.Test();
        }

        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(MitoPolymorphismSite).Name, Xml_Namespace.DNADataRecord);
        #endregion Info
    }

    /// <summary>
    /// Represents the MitoPolymorphism type - MitoPolymorphismOffset
    /// </summary>
    public class MitoPolymorphismOffset : ValueElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public MitoPolymorphismOffset()
        {
            // Offset is optional for the parent, so this element may be absent without any
            // failure.
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public MitoPolymorphismOffset(XElement root, string typeSpecificPrefix) : this()
        {
            // The prefix is kept for consistency with sibling elements even though nothing here
            // reads it.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        private readonly string _typeSpecificPrefix;
        #endregion Constructors

        /// <summary>
        /// This method runs all other test for this class instance.
        /// </summary>
        public override void Test()
        {
            // Only the base value element tests run for the offset.
            base.Test();
        }
        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(MitoPolymorphismOffset).Name, Xml_Namespace.DNADataRecord);
        #endregion Info
    }
}
