/*
 * Shows a toast by putting the message in its Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToastManager : MonoBehaviour
{
    public Text toastTv;

    public void CreatToast(string message)
    {
        toastTv.text = message;
    }
}
