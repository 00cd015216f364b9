/*
 * Declares the four value elements that describe a mitochondrial fragment: start position, end
 * position, length and FASTA sequence. Each one stores the XElement and prefix it is given and
 * does no parsing of its own. Test runs only the base ValueElement checks, so no numeric test on
 * the positions or length and no character test on the sequence is applied here. MitoFragment
 * creates these objects when child names match their Info names. The start and end positions are
 * the mandatory children of that container, while length and sequence are optional.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// Listed as mandatory by MitoFragment. Its Test adds only the base results, so nothing here
    /// compares it with the end position.
    /// </summary>
    public class MitoFragmentStartPosition : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public MitoFragmentStartPosition() : base() { Results = new List<M>(); }

        public MitoFragmentStartPosition(XElement root, string typeSpecificPrefix) : this()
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
        public static Xml_Information Info = new Xml_Information("MitoFragmentStartPosition", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Also mandatory in MitoFragment. No check here requires it to be at or after the start
    /// position.
    /// </summary>
    public class MitoFragmentEndPosition : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public MitoFragmentEndPosition() : base() { Results = new List<M>(); }

        public MitoFragmentEndPosition(XElement root, string typeSpecificPrefix) : this()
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
        public static Xml_Information Info = new Xml_Information("MitoFragmentEndPosition", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Optional in MitoFragment. Nothing here checks that the length agrees with the start and end
    /// positions.
    /// </summary>
    public class MitoFragmentLength : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public MitoFragmentLength() : base() { Results = new List<M>(); }

        public MitoFragmentLength(XElement root, string typeSpecificPrefix) : this()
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
        public static Xml_Information Info = new Xml_Information("MitoFragmentLength", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Optional in MitoFragment. Only the base checks run, so the sequence text is not checked
    /// against FASTA rules here.
    /// </summary>
    public class MitoFastaSequence : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public MitoFastaSequence() : base() { Results = new List<M>(); }

        public MitoFastaSequence(XElement root, string typeSpecificPrefix) : this()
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
        /// Must match the child element name exactly, because MitoFragment builds the expected name
        /// from this value.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("MitoFastaSequence", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
