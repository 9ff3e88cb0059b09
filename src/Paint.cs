using UnityEngine;

public class Paint : MonoBehaviour
{
    public Camera cam;

    Collider coll;

    Texture2D tex; 

    void Start()
    {
        cam = Camera.main;
        coll = GetComponent<Collider>();
    }

    void OnCollisionEnter(Collision collision)
    {
        RaycastHit hit;
    }

    // Update is called once per frame
    void Update()
    {
        if (ControlFreak2.CF2Input.GetMouseButton(0))
        {
            RaycastHit hit;
            if (Physics.Raycast(cam.ScreenPointToRay(ControlFreak2.CF2Input.mousePosition), out hit))
            {
                Renderer rend = hit.transform.GetComponent<Renderer>();
                MeshCollider meshCollider = hit.collider as MeshCollider;

                // textureCoord is only filled in for MeshCollider hits, and painting needs a main
                // texture that is a Texture2D, so any other hit is skipped.
                if (rend == null || rend.sharedMaterial == null || !(rend.sharedMaterial.mainTexture is Texture2D) || meshCollider == null)
                    return;

                // The main texture must be a readable Texture2D, because SetPixel requires
                // Read/Write to be enabled.
                tex = rend.material.mainTexture as Texture2D;
                Vector2 uv = hit.textureCoord;
                // UVs run from 0 to 1. On a texture 512 pixels wide, uv.x 0.25 becomes column 128.
                uv.x *= tex.width;
                uv.y *= tex.height;

                tex.SetPixel((int)uv.x, (int)uv.y, Color.white);
                tex.Apply();

                Debug.Log("Drawing");
            }

        }
    }

}
