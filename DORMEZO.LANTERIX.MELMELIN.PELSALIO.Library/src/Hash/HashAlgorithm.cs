using System;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash
{
    /// <summary>
    ///     HashAlgorithm is the base class for classes that compute hash values.
    /// </summary>
    public abstract class HashAlgorithm
    {
        #region Public

        /// <summary>
        ///     The default separator (dash).
        /// </summary>
        public static string DefaultSeparator = "-";

        /// <summary>
        ///     Gets the name of hash algorithm.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        ///     Computes the hash for a given byte array.
        /// </summary>
        /// <param name="data">
        ///     The byte array to be hashed.
        /// </param>
        public abstract void ComputeByteArray(byte[] data);

        /// <summary>
        ///     Gets the full hash summary, with the custom separator.
        /// </summary>
        public string HashSummary => ToString(DefaultSeparator);

        /// <summary>
        ///     Gets the hash summary, without the custom separator.
        /// </summary>
        public string PlainHashSummary => ToString(string.Empty);

        /// <summary>
        ///     Custom ToString method that sets the separator to string.Empty.
        /// </summary>
        /// <returns>
        ///     The value of the hash.
        /// </returns>
        public override string ToString()
        {
            // Without an argument the output is continuous hex, with no groups.
            return ToString(string.Empty);
        }

        public void ComputeFile(string pathName)
        {
            //
            //  Read the file into a byte[]
            //
            var data = FileIO.Read(pathName);

            //
            //  Compute the Hash of the byte[]
            //
            ComputeByteArray(data);
        }

        public void ComputeUtf8String(string input)
        {
            //
            //  Turn the string input into a byte[] {UTF8}
            //
            var data = Encoding.UTF8.GetBytes(input);

            //
            //  Compute the hash of the byte[]
            //
            ComputeByteArray(data);
        }

        #endregion

        #region Protected

        /// <summary>
        /// Set only by ComputeByteArray in a subclass. ToString reads it, so a hash must be
        /// computed first.
        /// </summary>
        protected byte[] Hash { get; set; }

        /// <summary>
        ///     Converts the value of the current HashAlgorithm object to its equivalent
        ///     string representation.
        /// </summary>
        /// <param name="separator">
        ///     A separator between hash values.
        /// </param>
        /// <returns>
        ///     A string representation of the value of the current HashAlgorithm object.
        /// </returns>
        public string ToString(string separator)
        {
            //
            //  The string builder to put the hash into string format (XX-XX-XX...)
            //
            StringBuilder str = new StringBuilder();

            //
            //  Determines if the separator is not present
            //
            var sepNotPresent = string.IsNullOrEmpty(separator);

            //
            //  Build the string from each byte
            //
            for (int i = 0; i < Hash.Length; i++)
            {
                //
                //  Append the hex
                //
                str.Append(string.Format("{0:X2}", Hash[i]));

                //
                //  Append the separator
                //
                if ((i + 1) % 4 == 0)
                {
                    if (sepNotPresent)
                        continue;
                    str.Append(separator);
                }
            }

            // With no separator there is nothing to trim.
            if (sepNotPresent)
                return str.ToString();

            //
            //  Setup the return object.
            //
            var retString = str.ToString();

            //
            //  Replace the last separator
            //
            retString = retString.Remove(retString.LastIndexOf(separator, StringComparison.CurrentCulture));

            return retString;
        }

        #endregion
    }
}
