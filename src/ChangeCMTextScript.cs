/*
 * On Android, checks whether the launching intent carries the string extra "JSON" equal to
 * "START"; if so it registers a TC callback with the Java class ZGTC and, two seconds after Awake,
 * sets Text to CM_text. TC lets the Java side later replace that text with CM_text or
 * CM_NoResponse_Text.
 */
using System;
using System.Collections;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeCMTextScript : MonoBehaviour
{
    public Text Text;
    public const string CM_text = "Stay tuned and earn your points";
    public const string CM_NoResponse_Text = "No points are earned right now. Please, check CashMagnet :(";
    public bool ForceDebug = false;
    
    private bool android = false;
    private bool fromCM = false;
    
    private void Awake()
    {
        android = true;
        
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject intent = jo.Call<AndroidJavaObject>("getIntent");
        
        // getStringExtra returns null when the extra is absent, so the comparison below is then
        // simply false.
        String res = intent.Call<String>("getStringExtra", "JSON");


        if (res == "START")
        {
            fromCM = true;
            
            // Failures in this block are only logged; fromCM is already set, so the delayed text
            // change below still happens.
            try
            {
                AndroidJavaClass booster = new AndroidJavaClass("com.quatemex.booster.ZGTC");
                booster.SetStatic<bool>("iNTC", true);
                // Creating TC here, inside Awake, is what gives it Unity's main-thread context for
                // its later posts.
                booster.CallStatic("SetTch", new TC(Text));
            }
            catch (Exception e){Debug.Log("UNITY: ZGTC error: " + e.Message);}
        }
        
        StartCoroutine(ChangeTextOnDelay());
    }

    void Start()
    {
    }

    IEnumerator ChangeTextOnDelay()
    {
        // The text is changed only after this two-second delay and only if Text is still assigned.
        yield return new WaitForSeconds(2);
        if (Text != null)
        {
            try
            {
                //show message when redirected from CM

                if (android)
                {
                    if (fromCM)
                    {
                        Text.text = CM_text;
                    }
                }
                else
                {
                    if (ForceDebug)
                    {
                        Text.text = CM_text;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log("UNITY Exception: " + e.Message);
            }
        }
    }

    /// <summary>
    /// Java-side callback. Its methods can run outside Unity's main thread, so they post the text to
    /// the main thread's context, which it was made on, and any failure is ignored.
    /// </summary>
    public class TC : AndroidJavaProxy
    {
        private Text t;
        private SynchronizationContext main = SynchronizationContext.Current;

        public TC(Text text) : base("com.quatemex.booster.ZGTC$Tch")
        {
            t = text;
        }

        public void MCR() //message
        {
            try
            {
                // Unity UI objects must be changed on the main thread, so the assignment is posted
                // to the captured context rather than done here.
                main.Post(_ => t.text = CM_text, null);
            }
            catch (Exception){}
        }
        
        public void MCNR() //message
        {
            try
            {
                main.Post(_ => t.text = CM_NoResponse_Text, null);
            }
            catch (Exception){}
        }
    }
}
