/*
 * Fetches a file from an update server in two steps. It posts the form given to setSendWWWForm and
 * reads the response text as a path, then downloads updateServerURL + "/" + that path into
 * content. Callers set the form, call StartDownload, poll isFinish, and check updateError before
 * using content. A three-second timer marks the job failed if the post has not completed by then.
 */
namespace Net
{
    using UnityEngine;
    using System.Collections;
    using BelbeNex;

    public class BaseDownloader : MonoBehaviour
    {
        /// <summary>
        /// Base address for both the post and the follow-up download.
        /// </summary>
        public string updateServerURL = "http://192.168.2.87:8888";

        WWW sendWWW;
        WWW getWww;

        public bool updateError = false;
        public bool isFinish = false;

        WWWForm _request;
        /// <summary>
        /// Stays null when the server returns an empty path or when any step fails.
        /// </summary>
        public byte[] content;

        public static BaseDownloader Initialize()
        {
            GameObject downloaderGameObject = new GameObject("downloader");
            return downloaderGameObject.AddComponent<BaseDownloader>();
        }

        public void StartDownload() 
        {
            // The flags are reset before the coroutine starts, so a poll right after StartDownload
            // sees the job as still running.
            isFinish = false;
            updateError = false;
            StartCoroutine("_updateConfigDB");
        }

        /// <summary>
        /// Called by the timer set in _updateConfigDB when the post takes longer than three
        /// seconds.
        /// </summary>
        void _errorDuringSending()
        {
            isFinish = true;
            updateError = true;
        }

        void _errorDuringDownload()
        {
            isFinish = true;
            updateError = true;
        }

        public void setSendWWWForm(WWWForm request)
        {
            _request = request;
        }

        IEnumerator _updateConfigDB()
        {
            sendWWW = new WWW(updateServerURL, _request);
            // If the timer fires first, isFinish and updateError are set while the post keeps
            // running; when the post returns, the error flag skips the download step.
            this.Invoke("_errorDuringSending", 3.0f);
            yield return sendWWW;
            CancelInvoke("_errorDuringSending");

            if (sendWWW.error != null)
            {
                Debug.LogError(sendWWW.error);
                isFinish = true;
                updateError = true;
            }

            // An empty response means there is no file to fetch: the job finishes without error
            // and content stays null.
            if (!updateError && sendWWW.text != string.Empty)
            {
                getWww = null;
                // The response text is used as-is; for example, "lv/12.zip" gives updateServerURL
                // + "/lv/12.zip".
                string urlfile = updateServerURL + '/' + sendWWW.text;
                getWww = new WWW( urlfile );

                yield return getWww;
                if (getWww.error != null)
                {
                    Debug.LogError(getWww.error);
                    isFinish = true;
                    updateError = true;
                }

                if (!updateError)
                {
                    content = getWww.bytes;
                }
            }

            isFinish = true;
        }
    }
}
