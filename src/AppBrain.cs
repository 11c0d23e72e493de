using UnityEngine;

/// <summary>
/// An empty component with no fields. It has no effect at run time.
/// </summary>
public class AppBrain : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
	}
}
