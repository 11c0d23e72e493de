using UnityEngine;

/// <summary>
/// Holds the Fyber id and token. The script does nothing at run time.
/// </summary>
public class FyberComponent : MonoBehaviour
{
    public string AppId;
    public string SecretToken;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
