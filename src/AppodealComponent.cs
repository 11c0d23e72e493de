using System.CodeDom;
using UnityEngine;

/// <summary>
/// Holds the Appodeal id and a test flag. The script does nothing at run time.
/// </summary>
public class AppodealComponent : MonoBehaviour
{
    public string AppId;
    public bool TestMode;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
