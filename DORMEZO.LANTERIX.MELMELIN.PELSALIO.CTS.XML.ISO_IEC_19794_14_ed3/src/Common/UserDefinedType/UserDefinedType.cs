using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.UserDefinedType
{
    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType ISO_IEC_19794_14_ed3.Elems.DNADataRecord ISO_IEC_19794_14_ed3.Elems.UserDefinedDataRecord
    public class UserDefinedType : ContainerElement
    {
        public UserDefinedType()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();

            // Initialize Mandatory Elements
            MandatoryElements = [Elems.Data.Info];
        }

        /// <summary>
        /// Parse runs in the constructor, after RootNode and Namespace are set, because the
        /// refiners and mandatory checks read both.
        /// </summary>
        public UserDefinedType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;

            // Parse Node
            Parse();
        }

        /// <summary>
        /// Maps child element names to their wrapper types; a child whose name is missing here is
        /// not turned into TypeCode or Data. TypeCode may be left out, since only Data is listed as
        /// mandatory.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
            new()
            {
                {Elems.TypeCode.Info.Name, (child, prefix) => new Elems.TypeCode(child)},
                {Elems.Data.Info.Name, (child, prefix) => new Elems.Data(child)}
            };

        public static Xml_Information Info = new Xml_Information(nameof(UserDefinedType), Xml_Namespace.DNADataRecord_ed3);
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.UserDefinedType.Elems
{
    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.UserDefinedType.UserDefinedType
    public class Data : ValueElement
    {
        public Data()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public Data(XElement root) : this()
        {
            RootNode = root;
        }

        /// <summary>
        /// Only the base checks apply; Data content is taken as given.
        /// </summary>
        public override void Test()
        {
            // Call base Test
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information(nameof(Data), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.UserDefinedType.UserDefinedType
    public class TypeCode : ValueElement
    {
        public TypeCode()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public TypeCode(XElement root) : this()
        {
            RootNode = root;
        }

        /// <summary>
        /// Only the base checks apply; no value list is enforced for TypeCode.
        /// </summary>
        public override void Test()
        {
            // Call base Test
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information(nameof(TypeCode), Xml_Namespace.DNADataRecord_ed3);
    }
}
