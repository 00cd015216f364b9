using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Resolves schema files from the manifest resources of an assembly: a file name such as
    /// "types.xsd" is read from the resource "&lt;resourceNamespace&gt;.types.xsd". Names that are
    /// not embedded resolve as usual.
    /// </summary>
    public class XmlEmbeddedResourceResolver : XmlUrlResolver
    {
        private readonly Assembly _assembly;
        private readonly string _resourceNamespace;

        public XmlEmbeddedResourceResolver(Assembly assembly, string resourceNamespace)
        {
            _assembly = assembly;
            _resourceNamespace = resourceNamespace;
        }

        /// <summary>
        /// The embedded file, by its file name or by its full resource name; null when the
        /// assembly holds neither.
        /// </summary>
        public Stream GetResourceStream(string name)
        {
            var fileName = Path.GetFileName(name);
            return _assembly.GetManifestResourceStream(name)
                   ?? _assembly.GetManifestResourceStream(_resourceNamespace + "." + fileName);
        }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            var name = absoluteUri.IsAbsoluteUri ? absoluteUri.Segments[absoluteUri.Segments.Length - 1] : absoluteUri.OriginalString;
            return GetResourceStream(Uri.UnescapeDataString(name)) ?? base.GetEntity(absoluteUri, role, ofObjectToReturn);
        }
    }
}
