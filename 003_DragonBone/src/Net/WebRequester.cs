/*
 * Declares an HTTP request callback delegate that receives an int and a Stream.
 */
using UnityEngine;
using System.IO;


namespace Net {
    public delegate void HTTPRequestCallback(int iRet, Stream txt);
}
