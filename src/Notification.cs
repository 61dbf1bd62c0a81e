/*
 * Carries a sender component, a notification name and an optional payload; the two-argument
 * constructor leaves the payload null.
 */
using UnityEngine;
using System;


public class Notification {
	public Component sender;
	public string name;
	public System.Object data;
	
	public Notification(Component aSender, string aName) {
		sender = aSender;
		name = aName;
		data = null;
	}
	
	public Notification(Component aSender, string aName, System.Object aData) {
		sender = aSender;
		name = aName;
		data = aData;
	}	
}
