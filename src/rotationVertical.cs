/*
 * Yaws this object by mouse X times sensibilite each frame, but only while timeScale is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class rotationVertical : MonoBehaviour
{
    public int sensibilite;
    public rotationVertical() { sensibilite = 5; }
    public void Update()
    {
        if (Time.timeScale == 1)
            transform.Rotate(0, Input.GetAxisRaw("Mouse X") * sensibilite, 0);
    }
    public void Main () {}
}
