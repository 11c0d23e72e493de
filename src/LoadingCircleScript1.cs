/*
 * Spins its object about its z axis by RotateFactor degrees per second, clockwise at the default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingCircleScript1 : MonoBehaviour
{
    public int RotateFactor = -100;
    void Start()
    {
    }

    void Update()
    {
        try
        {
            transform.Rotate(Vector3.forward * Time.deltaTime * RotateFactor);
        }
        catch {}
    }
}
