using UnityEngine;

/// <summary>
/// Holds a RevMob id set in the Inspector. The script does nothing at run time.
/// </summary>
public class RevmobComponent : MonoBehaviour
{
    public string AppId;
    
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
