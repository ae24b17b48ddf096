using UnityEngine;
[System.Serializable]
public partial class AdmobBanner : MonoBehaviour {
public string publisherId, testDevice;
public float refreshRate;
/// <summary>
/// Sets the defaults, which stay in place unless other values are assigned before Start.
/// </summary>
public AdmobBanner() {
publisherId = "YOUR_ADMOB_AD_UNIT_ID";
refreshRate = 60.0f;
testDevice = "test_device_code_here";
}
public virtual void Start() {
// Passes all three fields to AdBannerObserver once, when Unity calls Start on this component.
AdBannerObserver.Initialize(publisherId, testDevice, refreshRate);
}
public virtual void Main() {
}
}
