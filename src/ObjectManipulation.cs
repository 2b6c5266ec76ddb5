/*
 * Places one copy of a prefab where the screen-centre ray hits, then rotates and pans it from UI
 * calls. Spawning replaces any earlier copy, stops plane and point-cloud tracking and passes all
 * scene lights to ActiveModelScale. Rotation and panning do nothing while there is no copy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.XR.ARFoundation;

public partial class ObjectManipulation : MonoBehaviour
{
    public GameObject prefab, prefabInstance;
    public Slider scaleSlider;
    public ARPlaneManager planeManager;
    public ARPointCloudManager pointManager;
    public Transform globalPivot;
    public float rotationSpeed, panSpeed;
    private Camera cam;
    /// <summary>
    /// Set only when a spawn succeeds, and used to decide whether the previous copy must be
    /// destroyed.
    /// </summary>
    private bool objectExists;

    public ObjectManipulation()
    {
        this.rotationSpeed = 10f;
        this.panSpeed = 1f;
    }

    private void OnEnable()
    {
        this.cam = Camera.main;
    }

    public void SpawnObject()
    {
        if (this.objectExists)
        {
            Object.DestroyImmediate(this.prefabInstance);
            this.objectExists = false;
        }
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));
        if (Physics.Raycast(ray, out RaycastHit info, float.MaxValue))
        {
            this.prefabInstance = Object.Instantiate(this.prefab, info.point, Quaternion.identity);
            this.objectExists = true;
            this.prefabInstance.transform.localScale = Vector3.one * this.scaleSlider.value;
            this.planeManager.enabled = false;
            this.pointManager.enabled = false;
            Object.Destroy(GameObject.Find("Trackables"));
        }
        // This runs even when the raycast misses, so every call refreshes the light list.
        GetComponent<ActiveModelScale>().lights = new List<Light>(Object.FindObjectsOfType<Light>());
    }

    public void RotateObject(int direction)
    {
        if (this.prefabInstance == null)
        {
            return;
        }
        this.prefabInstance.transform.Rotate(0f, this.rotationSpeed * direction, 0f, Space.World);
    }

    public void MoveInstance(Vector3 direction)
    {
        if (this.prefabInstance == null)
        {
            return;
        }
        Vector3 forward = Camera.main.transform.forward;
        forward.y = 0f;
        forward = forward.normalized;
        // The pivot faces the camera's heading flattened to horizontal, so panning follows the
        // view without tilting.
        this.globalPivot.forward = forward;
        this.prefabInstance.transform.Translate(direction * this.panSpeed * this.scaleSlider.value, this.globalPivot);
    }

    public void AdjustPanSpeed(float amountToChange)
    {
        // Positive amounts slow panning: for example, 1.0 minus 0.3 gives 0.7. The result always
        // stays between 0.1 and 2.
        this.panSpeed = Mathf.Clamp(this.panSpeed - amountToChange, 0.1f, 2f);
    }
}
