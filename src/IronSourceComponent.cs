using UnityEngine;

/// <summary>
/// Holds ironSource ids set in the Inspector. The script does nothing at run time.
/// </summary>
public class IronSourceComponent : MonoBehaviour
{
	public string App_Id;
	public string Interstitial_Id;
	public string Rewarded_Id;

	// Use this for initialization
	void Start ()
	{

	}
}
