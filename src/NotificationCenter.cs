/*
 * Routes named notifications to registered components through one shared static instance.
 * AddObserver appends a component to the list for its name, duplicates included. PostNotification
 * sends the name as a message, with the sender as argument, to each observer's GameObject in
 * registration order, and does nothing for unknown names.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotificationCenter {

	private static NotificationCenter defaultCenter = new NotificationCenter();
	private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter () {
		return defaultCenter;
	}

	public void AddObserver (Component observer, string name) {
		if (!observers.ContainsKey(name)) {
			observers[name] = new List<Component>();
		}
		observers[name].Add(observer);
	}

	public void PostNotification (Component sender, string name) {
		if (observers.ContainsKey(name)) {
			foreach (Component observer in observers[name]) {
				observer.gameObject.SendMessage(name, sender);
			}
		}
	}
}
