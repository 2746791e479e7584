using UnityEngine;

public class CameraSizeControl : MonoBehaviour
{
    float devHeight = 10.8f;
    float devWidth = 19.2f;
    public bool portrait = true;
    // Use this for initialization
    void Start()
    {
        // Screen aspect as width over height; width is cast to float so the division isn't
        // integer.
        float ratio = (float)Screen.width / Screen.height;
        if (portrait)
        {
            devWidth = 10.8f;
            devHeight = 19.2f;
            float testDevWidth = devHeight * ratio;
            // The screen is narrower than the 10.8 x 19.2 design, so the half-height grows until
            // the full design width fits. For example, ratio 0.5 gives 10.8 / (2 * 0.5) = 10.8.
            // Otherwise the camera keeps its scene size.
            if (testDevWidth < devWidth)
            {
                Debug.Log("new orthographicSize = " + (devWidth / (2 * ratio)));
				GetComponent<Camera> ().orthographicSize = devWidth / (2 * ratio);
            }
        }
        else
        {
            devWidth = 19.2f;
            devHeight = 10.8f;
            float testDevHeight = devWidth / ratio;
            if (testDevHeight > devHeight)
            {
                Debug.Log("new orthographicSize = " + (devWidth / (2 * ratio)));
				GetComponent<Camera> ().orthographicSize = devWidth / (2 * ratio);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
