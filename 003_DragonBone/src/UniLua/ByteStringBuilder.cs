/*
 * Collects copies of byte slices and joins them into a string. Each byte becomes the char with the
 * same code (0–255), with no text decoding.
 */
using System;
using System.Collections.Generic;

namespace UniLua
{

    class ByteStringBuilder
    {
        /// <summary>
        /// Slices in append order; TotalLength is their summed length, which sizes the char array.
        /// </summary>
        LinkedList<byte[]> BufList;
        int TotalLength;

        public ByteStringBuilder()
        {
            BufList = new LinkedList<byte[]>();
            TotalLength = 0;
        }

        public override string ToString()
        {
            if (TotalLength <= 0)
            {
                return string.Empty;
            }

            char[] ret = new char[TotalLength];
            int i = 0;
            for (var node = BufList.First; node != null; node = node.Next)
            {
                var buf = node.Value;
                for (int k = 0; k < buf.Length; k++)
                {
                    ret[i++] = (char)buf[k];
                }
            }

            return new string(ret);
        }

        public ByteStringBuilder Append(
            byte[] bytes, int start, int length)
        {
            byte[] buf = new byte[length];
            // Copying keeps later changes to the caller's array out of the result. Array.Copy
            // throws if start and length fall outside bytes.
            Array.Copy(bytes, start, buf, 0, length);
            BufList.AddLast(buf);
            TotalLength += length;
            return this;
        }
    }

}
