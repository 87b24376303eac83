/*
 * Sends one HTTP POST or GET at a time to a fixed server using HttpWebRequest's asynchronous
 * response API, and hands the response stream to a caller-supplied callback. A non-null _Args or
 * _requestCallback marks the instance busy, and new calls return silently until the response
 * handler clears both in its finally block. The callback receives 0 and the stream on success, or
 * -1 and null when a WebException is caught. It runs from the BeginGetResponse completion rather
 * than from a Unity update.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using System.Collections.Generic;

namespace Net
{
    public class HTTPRequest
    {
        private string _thePath = string.Empty;

        private HTTPRequestCallback _requestCallback;
        private Dictionary<string, string> _Args;

        public HTTPRequest()
        {
        }

        public void Post(string path, Dictionary<string, string> args, HTTPRequestCallback requestCallback)
        {
            // A request is still outstanding, so this call is dropped without notice.
            if (_Args != null || _requestCallback != null)
                return;

            // args is stored only as the busy marker; the body written below is the fixed string,
            // not built from args.
            _Args = args;
            _thePath = path;
            _requestCallback = requestCallback;
            string IP = "http://192.168.1.77/";

            string url = IP + _thePath;
            string StrDataToSend = "{username:player}";

            byte[] BytesDataToSend = System.Text.Encoding.UTF8.GetBytes(StrDataToSend);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/octet-stream";
            // ContentLength must match the number of bytes written to the request stream.
            req.ContentLength = BytesDataToSend.Length;

            try
            {
                Stream reqstrem = req.GetRequestStream();
                reqstrem.Write(BytesDataToSend, 0, BytesDataToSend.Length);
                reqstrem.Close();
            }
            catch
            {
                // A failed write clears the busy state before rethrowing, so the instance can be
                // used again.
                _Args = null;
                _requestCallback = null;
                throw;
            }

            req.BeginGetResponse(_PostCallback, req);
        }

        public void Get(string path, HTTPRequestCallback requestCallback)
        {
            if (_Args != null || _requestCallback != null)
                return;

            // Get sets no _Args, so with a null callback the instance is not marked busy.
            _thePath = path;
            _requestCallback = requestCallback;
            string IP = "http://192.168.1.77/";
            string url = IP + _thePath;

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.BeginGetResponse(_GetCallback, req);
        }

        private void _PostCallback(IAsyncResult iAs)
        {
            try
            {
                var webRequest = (HttpWebRequest)iAs.AsyncState;
                var webResponse = (HttpWebResponse)webRequest.EndGetResponse(iAs);
                var responseStream = webResponse.GetResponseStream();
                if (_requestCallback != null)
                    _requestCallback(0, responseStream);
                // The stream is closed right after the callback returns, so the callback must
                // finish reading it before returning.
                responseStream.Close();
                webResponse.Close();
            }
            catch (WebException exception)
            {
                Debug.Log("------------>> HTTP Post: " + exception.Message);
                if (_requestCallback != null)
                    _requestCallback(-1, null);
            }
            finally
            {
                // Runs on every path, including exceptions other than WebException, which
                // propagate without the callback being called.
                _Args = null;
                _requestCallback = null;
            }
        }

        private void _GetCallback(IAsyncResult iAs)
        {
            try
            {
                var webRequest = (HttpWebRequest)iAs.AsyncState;
                var webResponse = (HttpWebResponse)webRequest.EndGetResponse(iAs);
                var responseStream = webResponse.GetResponseStream();
                if (_requestCallback != null)
                    _requestCallback(0, responseStream);
                responseStream.Close();
                webResponse.Close();
            }
            catch (WebException exception)
            {
                Debug.Log("------------>> HTTP Get: " + exception.Message);
                if (_requestCallback != null)
                    _requestCallback(-1, null);
            }
            finally
            {
                _Args = null;
                _requestCallback = null;
            }
        }
    }
}
