using UnityEngine;

/// <summary>
/// Holds a key set in the Inspector. The script does nothing at run time.
/// </summary>
public class AppMediationComponent : MonoBehaviour
{
    public string Key;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
