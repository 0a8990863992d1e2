/*
 * Spins this object around its local z axis at 5 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class rotate : MonoBehaviour
{
    public void  Start () {}
    public void Update () { transform.Rotate(0,0,5 * Time.deltaTime); }
    public void Main () {}
}
