using UnityEngine;

/// <summary>
/// Holds the Chartboost id and signature. The script does nothing at run time.
/// </summary>
public class ChartboostComponent : MonoBehaviour
{
    public string AppId;
    public string AppSignature;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
