/*
 * Sets orthographic size from height over width, keeping the visible world width fixed.
 */
using UnityEngine;

public class CameraScale : MonoBehaviour
{
    public void Awake()
    {
        Camera.main.orthographicSize = 5.689f / Screen.width * Screen.height;
    }
}
