using UnityEngine;

/// <summary>
/// Holds Appnext placement ids set in the Inspector. The script does nothing at run time.
/// </summary>
public class AppNextComponent : MonoBehaviour
{
    public string Interstitial;
    public string RewardedVideo;
    public string Video;

    // Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
