/*
 * Five hash algorithms, each of which runs the matching System.Security.Cryptography primitive
 * over a whole byte array and stores the digest in the inherited Hash property, which the base
 * class turns into hex text. Name gives a display label. Each call creates a fresh primitive, so a
 * new computation replaces the previous hash.
 */
using System;
using System.Security.Cryptography;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Hash.Algorithms
{
    /// <summary>
    ///     Gets the SHA-1 hash of an object.
    /// </summary>
    public class Sha1 : HashAlgorithm
    {
        #region Public

        public override string Name => "SHA-1";

        public override void ComputeByteArray(byte[] data)
        {
            var sha1 = SHA1.Create();
            sha1.ComputeHash(data);
            // The digest length sets the size of Hash. SHA-1 gives 20 bytes, which the base
            // ToString prints as five dash-separated groups of eight hex digits.
            var l = sha1.Hash.Length;
            Hash = new byte[l];
            // Copying into a new array gives Hash its own buffer of exactly the digest length.
            Array.Copy(sha1.Hash, Hash, l);
        }

        #endregion
    }

    public class MD5_Sum : HashAlgorithm
    {
        #region Public

        public override string Name => "MD5";

        public override void ComputeByteArray(byte[] data)
        {
            var md5 = MD5.Create();
            md5.ComputeHash(data);
            // MD5 digests are 16 bytes, printed as four groups of eight hex digits.
            var l = md5.Hash.Length;
            Hash = new byte[l];
            Array.Copy(md5.Hash, Hash, l);
        }

        #endregion
    }

    /// <summary>
    ///     Gets the SHA-384 hash of an object.
    /// </summary>
    public class Sha2_384 : HashAlgorithm
    {
        #region Public

        public override string Name => "SHA-2 384";

        public override void ComputeByteArray(byte[] data)
        {
            var sha384 = SHA384.Create();
            sha384.ComputeHash(data);
            // SHA-384 digests are 48 bytes.
            var l = sha384.Hash.Length;
            Hash = new byte[l];
            Array.Copy(sha384.Hash, Hash, l);
        }

        #endregion
    }

    /// <summary>
    ///     Gets the SHA-512 hash of an object.
    /// </summary>
    public class Sha2_512 : HashAlgorithm
    {
        #region Public

        public override string Name => "SHA-2 512";

        public override void ComputeByteArray(byte[] data)
        {
            var sha512 = SHA512.Create();
            sha512.ComputeHash(data);
            // SHA-512 digests are 64 bytes.
            var l = sha512.Hash.Length;
            Hash = new byte[l];
            Array.Copy(sha512.Hash, Hash, l);
        }

        #endregion
    }

    /// <summary>
    ///     Gets the SHA-256 hash of an object.
    /// </summary>
    public class Sha2_256 : HashAlgorithm
    {
        #region Public

        public override string Name => "SHA-2 256";

        public override void ComputeByteArray(byte[] data)
        {
            var sha256 = SHA256.Create();
            sha256.ComputeHash(data);
            // SHA-256 digests are 32 bytes.
            var l = sha256.Hash.Length;
            Hash = new byte[l];
            Array.Copy(sha256.Hash, Hash, l);
        }

        #endregion
    }
}
