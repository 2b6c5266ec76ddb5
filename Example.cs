// The start: plays the engine and a user.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.XR.ARFoundation;

// Builds a small AR scene on the stub engine, wires the camera's components to each other, then
// calls them step by step and prints the results. The stubs have no player loop, so OnEnable,
// Start and Update run only through SendMessage on the camera object.
new GameObject("Trackables");
GameObject model = new GameObject("Model");
model.AddComponent<Light>();
model.AddComponent<Animator>();
GameObject arCamera = new GameObject("AR Camera");
arCamera.transform.position = new Vector3(0, 1.5f);
// With the stub ray and floor, a ray from here travels 1.5 / 0.707 ≈ 2.12 units along (0, -0.707,
// 0.707) and meets the floor at z = 1.5.
arCamera.transform.forward = new Vector3(0, -1, 1).normalized;
arCamera.AddComponent<Camera>();
ObjectManipulation manipulation = arCamera.AddComponent<ObjectManipulation>();
manipulation.prefab = model;
manipulation.scaleSlider = arCamera.AddComponent<Slider>();
manipulation.planeManager = arCamera.AddComponent<ARPlaneManager>();
manipulation.pointManager = arCamera.AddComponent<ARPointCloudManager>();
manipulation.globalPivot = new GameObject("Pivot").transform;
ActiveModelScale scale = arCamera.AddComponent<ActiveModelScale>();
PanDirection pan = arCamera.AddComponent<PanDirection>();
pan.objMan = manipulation;
pan.direction = new Vector3(1, 0);
HoldButton hold = arCamera.AddComponent<HoldButton>();
hold.OnButtonDown.AddListener(pan.PanInDirection);
ToggleAnimationTrigger toggle = arCamera.AddComponent<ToggleAnimationTrigger>();
toggle.animString = "Spin";
Image image = arCamera.AddComponent<Image>();
arCamera.AddComponent<GameObjectPreview>().prefabInstance = model;
// Runs the matching non-public method on each of the camera's components, in the order they were
// added.
arCamera.SendMessage("OnEnable");
arCamera.SendMessage("Start");

Console.WriteLine($"preview: {image.sprite.texture.width} px");
// These three calls run before SpawnObject is called.
pan.PanInDirection();
scale.OnScaleChanged(1);
manipulation.RotateObject(1);
manipulation.scaleSlider.value = 2;
manipulation.SpawnObject();
Transform placed = manipulation.prefabInstance.transform;
// Find searches the stub's scene list, which keeps the Trackables object made first until it is
// destroyed.
Console.WriteLine($"placed: {placed.position.z:0.##} ahead, scale {placed.localScale.x}, detecting {manipulation.planeManager.enabled}, trackables {GameObject.Find("Trackables") != null}");
manipulation.scaleSlider.value = 0.5f;
// The stub Slider raises no change event, so the new value is passed on by hand.
scale.OnScaleChanged(manipulation.scaleSlider.value);
Light light = placed.GetComponent<Light>();
Console.WriteLine($"scaled: {placed.localScale.x}, light {light.intensity} over {light.range}");
manipulation.RotateObject(-1);
manipulation.RotateObject(-1);
Console.WriteLine($"turned: {placed.eulerAngles.y}");
hold.OnPointerDown(null);
// Each pass stands for one frame while the button is held.
for (int frame = 0; frame < 3; frame++)
{
    arCamera.SendMessage("Update");
}
hold.OnPointerUp(null);
arCamera.SendMessage("Update");
Console.WriteLine($"panned: {placed.position.x:0.##} right");
manipulation.AdjustPanSpeed(-5);
Console.WriteLine($"pan speed: {manipulation.panSpeed}");
toggle.anim = placed.GetComponent<Animator>();
toggle.TriggerAnimation(true);
Console.WriteLine($"animating: {toggle.anim.GetBool("Spin")}");
