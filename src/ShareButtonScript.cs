/*
 * Captures the screen to a PNG in persistent storage and, outside the editor, passes it to an
 * Android share intent. On the same press it updates saved currency and flags. ButtonShare starts
 * the ShareScreenshot coroutine, and isProcessing keeps captures from overlapping.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

public class ShareButtonScript : MonoBehaviour
{
    public string message;
    public GameObject sharebutton;

    /// <summary>
    /// Stays true while one capture runs, so repeated presses are ignored until the coroutine
    /// finishes.
    /// </summary>
    private bool isProcessing = false;

    public void ButtonShare()
    {
        if(!isProcessing)
        {
            // StartCoroutine runs ShareScreenshot up to its first yield before returning, so
            // isProcessing is already true when the prefs below are written.
            StartCoroutine(ShareScreenshot());
            // Outside scene index 0 this adds TEMPSCORE to Currency, hides the button and sets
            // SHARE; in scene 0 it sets CAR2 and ENV5. Both happen at once, not after the share
            // completes.
            if(Application.loadedLevel != 0)
            {
                PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + PlayerPrefs.GetInt("TEMPSCORE"));
                sharebutton.SetActive(false);
                PlayerPrefs.SetInt("SHARE",1);
            }
            else
            {
                PlayerPrefs.SetInt("CAR2",1);
                PlayerPrefs.SetInt("ENV5",1);
            }
        }
    }

    public IEnumerator ShareScreenshot()
    {
        isProcessing = true;

        // ReadPixels has to run after the frame is rendered, otherwise it may capture an
        // incomplete frame.
        yield return new WaitForEndOfFrame();

        Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenTexture.Apply();

        byte[] dataToSave = screenTexture.EncodeToPNG();
        Destroy(screenTexture);
        // Filenames have one-second resolution, so two captures in the same second write to the
        // same path.
        string destination = Path.Combine(Application.persistentDataPath, DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");

        File.WriteAllBytes(destination, dataToSave);

        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "" + message);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
            // setType replaces the earlier text/plain type, so the intent goes out as image/png
            // with the text and subject extras attached.
            intentObject.Call<AndroidJavaObject>("setType", "image/png");
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }

        isProcessing = false;
    }
}
