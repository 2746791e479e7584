using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An on/off switch. onValueChanged is raised only when isOn changes; a click flips it.
/// </summary>
public class Toggle : MonoBehaviour, IPointerClickHandler {
	bool on;

	public event Action<bool> onValueChanged;

	public bool isOn {
		get { return on; }
		set {
			if (on == value) return;
			on = value;
			if (onValueChanged != null) onValueChanged(on);
		}
	}

	public void OnPointerClick(PointerEventData eventData) {
		isOn = !isOn;
	}
}
