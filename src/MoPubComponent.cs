using UnityEngine;

/// <summary>
/// Holds MoPub ids set in the Inspector. The script does nothing at run time.
/// </summary>
public class MoPubComponent : MonoBehaviour
{
	public string Interstitial_Id;
	public string Rewarded_Id;

	// Use this for initialization
	void Start ()
	{

	}
}
