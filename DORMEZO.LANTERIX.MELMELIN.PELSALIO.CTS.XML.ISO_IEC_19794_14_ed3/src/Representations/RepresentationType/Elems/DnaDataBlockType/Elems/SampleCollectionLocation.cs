/*
 * Represents SampleCollectionLocation as a plain value element whose Test adds nothing beyond the
 * ValueElement base tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    public class SampleCollectionLocation : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("SampleCollectionLocation", Xml_Namespace.DNADataRecord_ed3);

        public SampleCollectionLocation()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Unlike the container elements, this constructor does not call Parse; it only stores the
        /// node and prefix for later testing.
        /// </summary>
        public SampleCollectionLocation(XElement root, string typeSpecificPrefix)
            : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }
        
        /// <summary>
        /// Overrides ValueElement Test to perform some Library Tests to see if all the tag data is there.
        /// </summary>
        public override void Test()
        {
            // Any results come from the base, because this class applies no check of its own to
            // the location text.
            base.Test();
        }
    }
}
