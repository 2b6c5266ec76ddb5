/*
 * Resizes the model spawned by the sibling ObjectManipulation and scales every listed light with
 * it, so the lighting stays in proportion.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ActiveModelScale : MonoBehaviour
{
    private ObjectManipulation om;
    public List<Light> lights;

    private void Start()
    {
        om = GetComponent<ObjectManipulation>();
    }

    public void OnScaleChanged(float value)
    {
        if(om.prefabInstance == null)
        {
            return;
        }
        om.prefabInstance.transform.localScale = Vector3.one * value;

        foreach(Light light in lights)
        {
            // At value 0.5, intensity becomes 2 and range 2.5.
            light.intensity = 4f * value;
            light.range = 5f * value;
        }
    }
}
