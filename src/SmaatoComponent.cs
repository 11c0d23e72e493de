/*
 * Holds four Inspector-set identifier strings; its Start does nothing.
 */
using UnityEngine;

public class SmaatoComponent : MonoBehaviour
{
	public string Publisher_Id;
	public string Interstitial_Id;
	public string RewardedVideo_Id;
	public string Banner_Id;

	// Use this for initialization
	void Start ()
	{

	}
}
