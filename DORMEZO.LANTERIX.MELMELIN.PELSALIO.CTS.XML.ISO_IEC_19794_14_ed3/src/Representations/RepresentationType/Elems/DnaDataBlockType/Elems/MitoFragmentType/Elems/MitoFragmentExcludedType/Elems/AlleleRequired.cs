/*
 * Represents the AlleleRequired value element of the DNA data record namespace. The XElement
 * constructor only assigns the node and prefix, and Test adds no checks beyond the base
 * ValueElement tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoFragmentExcludedType.Elems
{
    public class AlleleRequired : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("AlleleRequired", Xml_Namespace.DNADataRecord_ed3);

        public AlleleRequired()
        {
            Results = [];
        }

        /// <summary>
        /// Chains to the parameterless constructor so that Results is initialised before the node
        /// and prefix are assigned.
        /// </summary>
        public AlleleRequired(
                    XElement root,
                    string typeSpecificPrefix
            ) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;

        }
        public override void Test()
        {
            base.Test();
        }
    }
}
