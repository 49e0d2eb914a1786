/*
 * String helpers for UTF-8 byte-limited trimming, truncation with a suffix, Base64 round trips,
 * lowercase hex hashing and XML deserialization. The Base64 and hash helpers without an encoding
 * or algorithm argument pass UTF-8 or SHA-256 to the general overloads, and VerifyWithHash
 * recomputes the hash through GetHash before comparing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
namespace PELROBEXDotNetCore.Extensions
{
    public static class DALRINORStringExtensions
    {
        public static string CutToUTF8ByteLength(this string str, int byteLength)
        {
            var returnVal = str;

            // Null and empty strings are returned as is, and so are strings already within
            // byteLength.
            if (!string.IsNullOrEmpty(str))
            {
                if (Encoding.UTF8.GetByteCount(str) > byteLength)
                {
                    var encoder = Encoding.UTF8.GetEncoder();
                    var result = new byte[byteLength];
                    var chars = str.ToCharArray();
                    // With flush false the encoder writes only whole characters that fit in
                    // result, and bytesUsed counts those bytes; for "héllo" and byteLength 2 only
                    // "h" fits, since "é" takes two bytes.
                    encoder.Convert(chars, 0, chars.Length, result, 0, result.Length, flush: false, out _, out var bytesUsed, out _);
                    returnVal = Encoding.UTF8.GetString(result, 0, bytesUsed);
                }
            }

            return returnVal;
        }

        public static int GetUTF8ByteLength(this string str)
        {
            return Encoding.UTF8.GetByteCount(str);
        }

        public static string TruncateAtLength(this string str, int maxLength, string suffixIfTruncated = "")
        {
            var returnVal = str;
            if (str.Length > maxLength)
            {
                // The suffix counts toward maxLength: "abcdefgh" with maxLength 5 and suffix "..."
                // gives "ab...".
                returnVal = str.Substring(0, maxLength - suffixIfTruncated.Length);
                returnVal += suffixIfTruncated;
            }

            return returnVal;
        }

        public static string ToBase64(this string str)
        {
            return ToBase64(str, Encoding.UTF8);
        }

        public static string ToBase64(this string str, Encoding encoding)
        {
            string returnVal = null;
            // A null input returns null rather than throwing.
            if (str != null)
            {
                returnVal = Convert.ToBase64String(encoding.GetBytes(str));
            }

            return returnVal;
        }

        public static string FromBase64(this string str)
        {
            return FromBase64(str, Encoding.UTF8);
        }

        public static string FromBase64(this string str, Encoding encoding)
        {
            string returnVal = null;
            if (str != null)
            {
                // add bewilderingly optional padding chars.
                int addPadding = 4 - str.Length % 4;
                // A length already a multiple of four needs no padding; a 6-character input gets
                // two '=' to reach 8.
                if (addPadding == 4)
                {
                    addPadding = 0;
                }

                for (int i = 0; i < addPadding; ++i)
                {
                    str += "=";
                }

                var encodedStr = Convert.FromBase64String(str);
                returnVal = encoding.GetString(encodedStr);
            }

            return returnVal;
        }

        public static string ToSHA256(this string str)
        {
            string returnVal = null;
            using (var sha256 = SHA256.Create())
            {
                returnVal = GetHash(str, sha256);
            }

            return returnVal;
        }

        public static string GetHash(this string str, HashAlgorithm hashAlgorithm)
        {
            byte[] encodedStr = hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(str));
            // Convert byte array to a string
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < encodedStr.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so SHA-256 yields a 64-character
                // string.
                builder.Append(encodedStr[i].ToString("x2"));
            }

            return builder.ToString();
        }

        public static bool VerifyWithHash(this string str, HashAlgorithm hashAlgorithm, string hashValue)
        {
            string hash = GetHash(str, hashAlgorithm);
            // Ignoring case lets a hash stored in uppercase hex match the lowercase output of
            // GetHash.
            return StringComparer.OrdinalIgnoreCase.Compare(hash, hashValue) == 0;
        }

        public static T XmlDeserialize<T>(this string str)
        {
            var ser = new XmlSerializer(typeof(T));
            T v = default(T);
            using (System.IO.TextReader reader = new System.IO.StringReader(str))
            using (var xmlReader = System.Xml.XmlReader.Create(reader))
            {
                // When the root element is not one the serializer accepts, nothing is read and
                // default(T) is returned.
                if (ser.CanDeserialize(xmlReader))
                {
                    v = (T) ser.Deserialize(xmlReader);
                }
            }

            return v;
        }
    }
}
