/*
 * Bridges the Android app's reply back into game code: the app calls onSuccess or onError on this
 * proxy, which forwards each call to the wrapped IDialogListener.
 */
using UnityEngine;

public class GameListenerHelper
{
    public interface IDialogListener
    {
        void onGetCheckCloudListResult(GuideEntity bean);
        void onError(string message);
    }

    /// <summary>
    /// Handed to the app's checkCloud; the app calls onSuccess or onError on it.
    /// </summary>
    public class ICallBackListener : AndroidJavaProxy
    {
        private IDialogListener listener;

        public ICallBackListener(IDialogListener listener) : base("com.unity3d.player.ICallBackListener")
        {
            this.listener = listener;
        }

        public void onSuccess(string json)
        {
            // JsonUtility fills a GuideEntity from the reply, so a reply of {"status":0} reaches
            // the listener as status 0.
            listener.onGetCheckCloudListResult(JsonUtility.FromJson<GuideEntity>(json));
        }

        public void onError(string message)
        {
            listener.onError(message);
        }
    }
}
