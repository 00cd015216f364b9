using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML
{
    /// <summary>
    /// Reads an XML document as text while leaving out characters it must not contain. Owns the
    /// stream it is given and closes it when disposed.
    /// </summary>
    public class Xml_Sanitizer : IDisposable
    {
        private readonly StreamReader _reader;

        public Xml_Sanitizer()
        {
        }

        public Xml_Sanitizer(Stream stream)
        {
            _reader = new StreamReader(stream, Encoding.UTF8, true);
        }

        /// <summary>
        /// The rest of the text without the characters whose code points are in reservedCodePoints;
        /// each one left out is added to foundCodePoints (once per occurrence).
        /// </summary>
        public string ReadToEnd(List<int> foundCodePoints, List<int> reservedCodePoints)
        {
            var text = _reader.ReadToEnd();
            var sb = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                if (reservedCodePoints != null && reservedCodePoints.Contains(c))
                {
                    foundCodePoints?.Add(c);
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            _reader?.Dispose();
        }
    }
}
