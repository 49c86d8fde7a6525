/*
 * Converts between strings and byte arrays using UTF-8, and provides a static helper that copies
 * an array passed as an object into a new byte array.
 */
using System;
using System.Text;

namespace QMGui
{
    /// <summary>
    /// Converts between strings, blobs and byte arrays.
    /// </summary>
    public class NoahDataHandler
    {
        public NoahDataHandler()
        {

        }

        public static byte[] BinaryArray(object blob)
        {
            Array tempArray = (Array)blob;
            byte[] ByteArray = new byte[tempArray.Length];
            // The cast above throws if blob is not an array, and Array.Copy throws if the source
            // elements cannot be stored as bytes.
            Array.Copy(tempArray, ByteArray, tempArray.Length);
            return ByteArray;
        }

        public byte[] GetBinary(String data)
        {
            byte[] encodedBytes;
            UTF8Encoding  Encoder = new UTF8Encoding();
            encodedBytes = Encoder.GetBytes(data);
            return(encodedBytes);
        }

        public string GetString(byte[] binaryData)
        {
            UTF8Encoding Encoder = new UTF8Encoding();
            string enString = Encoder.GetString(binaryData);
            return(enString);
        }
    }
}
