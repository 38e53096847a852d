// Stand-in for the analytics component and its event builder: each hit is kept in a list and
// written as a line; nothing is sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour {

	public List<string> hits = new List<string> ();

	void Hit (string hit) {
		hits.Add (hit);
		Console.WriteLine ("analytics: " + hit);
	}

	public void StartSession () {
		Hit ("session start");
	}

	public void LogEvent (string category, string action, string label, long value) {
		Hit ("event " + category + " / " + action + " / " + label + " / " + value);
	}

	public void LogEvent (EventHitBuilder builder) {
		Hit ("event " + builder.category + " / " + builder.action);
	}

	public void LogScreen (string title) {
		Hit ("screen " + title);
	}
}

public class EventHitBuilder {

	internal string category, action;

	public EventHitBuilder SetEventCategory (string eventCategory) {
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction (string eventAction) {
		action = eventAction;
		return this;
	}
}
