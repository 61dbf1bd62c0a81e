// Stand-in for the banner-ad plug-in (admobScript), an ad service that can't run here: it only
// keeps whether the banner is shown.
using UnityEngine;

public class admobScript : MonoBehaviour {
	public bool bannerShown;

	public void ShowBanner () { bannerShown = true; }
	public void HideBanner () { bannerShown = false; }
}
