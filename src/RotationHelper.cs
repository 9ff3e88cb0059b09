using UnityEngine;

public class RotationHelper : MonoBehaviour
{
	void Start()
    {
		transform.Rotate(Vector3.right * Time.deltaTime);
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 20 degrees per second, whatever the frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * 20);
    }
}
