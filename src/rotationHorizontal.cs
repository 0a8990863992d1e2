/*
 * Turns mouse Y movement into clamped camera pitch while the game runs at normal speed.
 */
using System;
using UnityEngine;

[Serializable]
public class rotationHorizontal : MonoBehaviour
{
    public int sensibilite;
    public int rotationY;

    public rotationHorizontal() { sensibilite = 6; }
    public void Update()
    {
        if (Time.timeScale == 1)
        {

            // The int cast truncates, so 0.1 × 6 = 0.6 adds nothing.
            rotationY = (int)(rotationY + Input.GetAxisRaw("Mouse Y") * sensibilite);
            rotationY = Mathf.Clamp(rotationY, -90, 90);

            transform.localEulerAngles = new Vector3(-rotationY, 0, 0);
        }
    }
    public void Main () {}
}
