/*
 * Singleton that forwards POST and GET calls, with their callbacks, to one shared HTTPRequest. A
 * POST with null arguments is logged and dropped without calling back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Net
{
	public class Web : Singleton<Web>
	{
		HTTPRequest _loader = new HTTPRequest();
		
        public void Post(string path, Dictionary<string, string> args, HTTPRequestCallback callback)
		{
			if (_loader == null || args == null)
			{
				Debug.Log ("------------>> HTTP Post: ERROR args.");
				return;
			}
			
			_loader.Post(path, args, callback);
		}
		
		public void Get(string path, HTTPRequestCallback callback)
		{
			if (_loader == null)
			{
				return;
			}
			
			_loader.Get(path, callback);
		}
    }
}
