/*
 * Exception for a rejected schema file that wraps the given reason in a fixed sentence. Only the
 * two-argument constructor adds the path to the message and keeps it in XsdLocation, which
 * otherwise stays null.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions
{
    public class InvalidSchemaException : Exception
    {
        #region Constructors

        public InvalidSchemaException()
        {
        }

        public InvalidSchemaException(string message)
            : base(String.Format("The specified schema file is invalid. The reason determined is: {0}", message))
        {
        }

        public InvalidSchemaException(string message, string xsdPath)
            : base(String.Format("The specified schema file (at path: {0}) is invalid. The reason determined is: {1}",
                                 xsdPath, message))
        {
            XsdLocation = xsdPath;
        }

        #endregion

        public readonly string XsdLocation;
    }
}
