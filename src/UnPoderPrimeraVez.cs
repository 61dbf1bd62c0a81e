/*
 * Gives each of the five power counters a starting value of 2 the first time this runs. Each key
 * is written only when it is absent, so later runs leave existing counts unchanged. A stored count
 * of 0 still counts as present and is not refilled.
 */
using UnityEngine;
using CodeStage;
public class UnPoderPrimeraVez : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("CantidadPowerIman") == false){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CantidadPowerIman", 2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("CantidadPowerEscudo") == false){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CantidadPowerEscudo", 2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("CantidadPowerCoinsx2") == false){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CantidadPowerCoinsx2", 2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("CantidadPowerCascoFly") == false){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CantidadPowerCascoFly", 2);
		}
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("CantidadPowerGreatChange") == false){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CantidadPowerGreatChange", 2);
		}

	}
}
