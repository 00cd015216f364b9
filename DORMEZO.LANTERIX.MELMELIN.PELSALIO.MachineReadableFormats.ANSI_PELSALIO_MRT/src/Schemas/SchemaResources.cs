/*
 * Names the XSD schemas embedded in this assembly and builds their full resource names by
 * prefixing the namespace of this class. The schema files must therefore be embedded under that
 * same namespace. For example, a namespace N gives FieldDefinition.xsd the full name
 * N.FieldDefinition.xsd. XmlResourceResolver returns an XmlEmbeddedResourceResolver bound to the
 * executing assembly and that namespace, for resolving schema references.
 */
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas
{
    public static class SchemaResources
    {
        public static string ResourceNameSpace { get { return typeof(SchemaResources).Namespace; } }
        public static string ResourceName_FieldDefFix { get { return "FieldDefFix.xsd"; } }
        public static string ResourceName_FieldDefinition { get { return "FieldDefinition.xsd"; } }
        public static string ResourceName_KnownErrors { get { return "KnownErrors.xsd"; } }
        public static string ResourceName_Lookup { get { return "Lookup.xsd"; } }
        public static string ResourceName_RecordTypeDesc { get { return "RecordTypeDesc.xsd"; } }
        public static string ResourceName_TOTField { get { return "TOTField.xsd"; } }
        public static string ResourceName_TOTFieldDetail { get { return "TOTFieldDetail.xsd"; } }
        public static string ResourceName_TOTRecord { get { return "TOTRecord.xsd"; } }
        public static string ResourceName_common { get { return "common.xsd"; } }
        public static string ResourceName_configurations { get { return "configurations.xsd"; } }

        public static string FullResourceName_FieldDefFix { get { return GetFullResourceName( ResourceName_FieldDefFix ); } }
        public static string FullResourceName_FieldDefinition { get { return GetFullResourceName( ResourceName_FieldDefinition ); } }
        public static string FullResourceName_KnownErrors { get { return GetFullResourceName( ResourceName_KnownErrors ); } }
        public static string FullResourceName_RecordTypeDesc { get { return GetFullResourceName( ResourceName_RecordTypeDesc ); } }
        public static string FullResourceName_TOTField { get { return GetFullResourceName( ResourceName_TOTField ); } }
        public static string FullResourceName_TOTFieldDetail { get { return GetFullResourceName( ResourceName_TOTFieldDetail ); } }
        public static string FullResourceName_TOTRecord { get { return GetFullResourceName( ResourceName_TOTRecord ); } }
        public static string FullResourceName_common { get { return GetFullResourceName( ResourceName_common ); } }
        public static string FullResourceName_configurations { get { return GetFullResourceName( ResourceName_configurations ); } }

        /// <summary>
        /// Each read builds a new resolver over Assembly.GetExecutingAssembly(), which is this
        /// assembly because the getter's code lives here.
        /// </summary>
        public static XmlEmbeddedResourceResolver XmlResourceResolver { get { return new XmlEmbeddedResourceResolver( Assembly.GetExecutingAssembly(), ResourceNameSpace ); } }

        /// <summary>
        /// Joins namespace and file name with a dot, so common.xsd becomes
        /// "&lt;namespace&gt;.common.xsd".
        /// </summary>
        private static string GetFullResourceName(string resourceFileName) { return string.Format( @"{0}.{1}", ResourceNameSpace, resourceFileName ); }
    };
}
