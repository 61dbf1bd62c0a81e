using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SIS;

/// <summary>
/// Animates the balance of one currency whenever a purchase succeeds or stored data changes.
/// </summary>
public class UpdateFunds : MonoBehaviour {

	public Text   label;
	public string currency;

	private int curValue;

	public float duration   = 2f;

	void OnEnable () {
		// add events function
		IAPManager.purchaseSucceededEvent += UpdateValue;
		// Events are bound before the DBManager check, so they stay bound even when the label is
		// not set here.
		DBManager.updatedDataEvent        += UpdateValue;

		// initalize currency field
		if (!DBManager.GetInstance())  {
			return;
		}
		int _value = DBManager.GetFunds(currency);
		label.text = _value.ToString();
		curValue   = _value;
	}

	void OnDisable () {
		// remove event function from pool event
		IAPManager.purchaseSucceededEvent -= UpdateValue;
		DBManager.updatedDataEvent        -= UpdateValue;
	}

	/// <summary>
	/// Updates the value.
	/// </summary>
	private void UpdateValue() {
		UpdateValue(null);
	}

	/// <summary>
	/// Updates the value.
	/// </summary>
	/// <param name="s">The string/string id.</param>
	private void UpdateValue(string s) {
		// The coroutine is started by name because StopCoroutine with a string only stops
		// coroutines started the same way.
		StopCoroutine("CountTo");
		// start new coroutine / animation
		if (gameObject.activeInHierarchy) {
			StartCoroutine("CountTo", DBManager.GetFunds(currency));
		}
	}

	IEnumerator CountTo(int target) {

		// Starts from the value on screen, so a new update continues smoothly from an interrupted
		// count.
		int start = curValue;
		float timer = 0f;

		while(timer < duration) {
			float progress  = timer / duration;
			// Example: from 10 to 50 over 2 seconds, after 1 second this shows 30; the cast drops
			// fractions.
			curValue = (int)Mathf.Lerp(start, target, progress);
			label.text = curValue + string.Empty;
			yield return null;
			timer += Time.deltaTime;
		}

		// The loop ends before progress reaches 1, so the exact target is set here.
		curValue = target;
		label.text = curValue + string.Empty;
	}

}
