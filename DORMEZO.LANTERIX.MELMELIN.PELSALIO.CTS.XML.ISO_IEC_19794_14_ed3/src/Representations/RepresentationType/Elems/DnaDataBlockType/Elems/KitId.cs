using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Class that defines the data block type information for the DnaDataRecord:DnaDataRecordType.
    /// </summary>
    public class KitId : ValueElement
    {
        /// <summary>
        /// Default constructor that prepares an empty result list before the XML node is attached.
        /// </summary>
        public KitId() : base()
        {
            Results = new List<Result>();

        }

        /// <summary>
        /// Constructor that accepts the root XML node and the prefix of the default namespace.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public KitId(XElement root, string typeSpecificPrefix) : this()
        {
            // RootNode must be set before Test, because the base value checks read it.
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// Test function for all mandatory and optional element of the DnaDataRecord:DataRecordType
        /// </summary>
        public override void Test()
        {
            base.Test();

            // The kit check runs after the base checks, and it runs only when the kit list from
            // the resource file holds entries.
            R_110_IsMemberOfResourceFile();

            return;

        }


        /// <summary>
        /// Element Test 1: This is the same as applying list to the text value in the element.
        /// If present, the value of DnaKitIdentifier should be one of the values in Table C.1.  
        /// A conformance warning should be displayed if this is not the case.
        /// </summary>
        private void R_110_IsMemberOfResourceFile()
        {

            //If there is no resource file loaded or present... skip this test.
            if (ISO_IEC_19794_14_ed3.DNAKitID == null || ISO_IEC_19794_14_ed3.DNAKitID.Count == 0)
            {
                // When the list is null or empty, no result is added at all, neither a success nor
                // a warning, so the report omits R-110.
                return;
            }

            // Containment depends on the collection's own comparison, which for a plain string
            // list is exact and case-sensitive.
            if (!ISO_IEC_19794_14_ed3.DNAKitID.Contains(Value))
            {
                // A missing kit is reported at level SHALL but with outcome WARNING, so it does
                // not count as a failure.
                Results.Add(new Result(eLevel.L1, "Quality Check List R-110 - If present, the value of DnaKitIdentifier should be one of the values in Table C.1.  A conformance warning should be displayed if this is not the case.", eResult.Warning, "The Value present was not found in the list of DNA Kit IDs found in the Resource File. Additional entries can be added to the Resource File."));
            }
            else
            {
                // Success carries an empty detail message; only the warning explains what to do.
                Results.Add(new Result(eLevel.L1, "Quality Check List R-110 - If present, the value of DnaKitIdentifier should be one of the values in Table C.1.  A conformance warning should be displayed if this is not the case.", eResult.Ok, ""));
            }

        }

        /// <summary>
        /// Return info class with the name and the specification's xmlns namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(KitId), Xml_Namespace.DNADataRecord_ed3);
    }
}
