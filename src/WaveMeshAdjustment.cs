/*
 * Pushes every other vertex of this object's mesh out onto the surface of col, once, in Start.
 * Each pair's outward direction drives a ray against col, then a downward ray fixes the height.
 */
using UnityEngine;

[System.Serializable]
public class WaveMeshAdjustment : MonoBehaviour
{
    public Collider col;

    public void Start ()
    {
        var meshFilter = (MeshFilter) GetComponent(typeof(MeshFilter));
        var mesh = meshFilter.mesh;
        var thisTransform = transform;
        var vertices = mesh.vertices;

        // Vertices are handled in pairs (index-1, index), and only the first of each pair is
        // moved.
        int index = 1;
        // Shared by both raycasts, so if the downward cast misses, hitPos keeps the first hit
        // point.
        RaycastHit hit = new RaycastHit();
        while (index < vertices.Length)
        {
            var dir = vertices[index-1]-vertices[index];
            // Casts from the second vertex toward the first, up to 30 world units; pairs with
            // identical vertices are skipped.
            if (thisTransform.TransformDirection(dir) != Vector3.zero && col.Raycast(new Ray(thisTransform.TransformPoint(vertices[index]),thisTransform.TransformDirection(dir)), out hit, 30))
            {

                var hitPos = thisTransform.InverseTransformPoint(hit.point);
                // Steps a third of the pair offset past the hit and rises 15 local units, so the
                // downward ray starts above the surface.
                var pos = hitPos + dir/3;
                pos.y += 15;

                if (col.Raycast(new Ray(thisTransform.TransformPoint(pos),-Vector3.up), out hit, 30))
                    hitPos = thisTransform.InverseTransformPoint(hit.point); //Trace Descendante pour trouver bon y

                // Heights above 1.5 flatten to 0; for example 2.0 becomes 0, while 0.8 stays.
                hitPos.y = hitPos.y > 1.5f ? 0 : hitPos.y;
                vertices[index-1] = hitPos;

            }
            index += 2;
        }
        // mesh.vertices hands back a copy, so the edited array must be assigned back.
        mesh.vertices = vertices;
        meshFilter.mesh = mesh;
    }
    public void Main () {}
}
