using UnityEngine;

/// <summary>
/// Holds AdColony ids set in the Inspector. The script does nothing at run time.
/// </summary>
public class AdColonyComponent : MonoBehaviour
{
    public string APP_ID;
    public string Interstitial;
    public string Rewarded;
    
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
