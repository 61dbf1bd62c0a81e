/*
 * One script serves two buttons, and the object's name decides which one it acts as.
 * ButtonActivarPoder freezes the game and opens PanelPowers. CloseButton closes the panel and
 * resumes the game. Both act on children of the Main Camera, which is found in Start. Resuming
 * sets a shared static flag, and a tenth of a scaled second later Update clears the pause flag on
 * PauseButtons.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ButtonPowers : MonoBehaviour {

    private float time;
    public AudioClip buttonAudio;
    private GameObject MainCameraLevel;
    public float timeScaleToStart = 1;
    /// <summary>
    /// Static, so it is shared by every instance: CloseButton sets it, and whichever active
    /// instance's Update runs next counts the delay and clears it.
    /// </summary>
    private static bool activarCrono=false;

  

    void Start()
    {
        MainCameraLevel = GameObject.Find("Main Camera").gameObject;
    }
   public void clicDownPower()
    {
        MainCameraLevel.audio.PlayOneShot(buttonAudio);
        if (gameObject.name == "ButtonActivarPoder")
        {
			// SE HABILITA EL BANNER CUANDO COMPRO LOS PODERES
			if(GameObject.Find("ADMOB") != null){
				GameObject.Find("ADMOB").GetComponent<admobScript> ().ShowBanner();
			}
		
            MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(false);
            MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(false);
            // Time.timeScale 0 stops scaled time, and AudioListener.pause silences audio while the
            // panel is open.
            Time.timeScale = 0;
            AudioListener.pause = true;
            MainCameraLevel.transform.FindChild("PanelPowers").gameObject.SetActive(true);
            this.gameObject.SetActive(false);
            MainCameraLevel.transform.FindChild("ButtonPause").gameObject.GetComponent<PauseButtons>().pause = true;
        }
        if (gameObject.name == "CloseButton")
        {
			if(GameObject.Find("ADMOB") !=null){
				GameObject.Find("ADMOB").GetComponent<admobScript> ().HideBanner();
			}
            MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
            MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(true);
            this.gameObject.transform.parent.gameObject.SetActive(false);
            MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
            // If timeScaleToStart were 0, Time.deltaTime would stay 0 and the delay in Update
            // would never finish.
            Time.timeScale = this.timeScaleToStart;
            AudioListener.pause = false;
            activarCrono = true;
        }
    }

    void Update()
    {
        if (activarCrono)
        {
         
            time += Time.deltaTime;
            if (time >= 0.1f)
            {
                time = 0;
                activarCrono = false;
                MainCameraLevel.transform.FindChild("ButtonPause").gameObject.GetComponent<PauseButtons>().pause = false;
            }
        }

    }
}
