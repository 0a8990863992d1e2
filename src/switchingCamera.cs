/*
 * Keeps exactly one of two cameras active, switching between first and third person when V is
 * released.
 */
using System;
using UnityEngine;

[Serializable]
public class switchingCamera : MonoBehaviour
{
    public Camera cameraFPS;
    public Camera cameraTPS;
    public bool isFPS;

    public void Start() => isFPS = true;

    public void Update()
    {
        // Active states are reapplied every frame, so a toggle takes effect on the next Update.
        if (isFPS)
        {
            cameraTPS.gameObject.SetActive(false);
            cameraFPS.gameObject.SetActive(true);
        }
        else
        {
            cameraTPS.gameObject.SetActive(true);
            cameraFPS.gameObject.SetActive(false);
        }

        if (Input.GetKeyUp("v"))
            isFPS = !isFPS;
    }
    public void Main () {}
}
