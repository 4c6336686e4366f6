/*
 * Loads the MainMenu scene as soon as this object starts.
 */
using UnityEngine;

[System.Serializable]
public class startUpScript : MonoBehaviour {
	
	public startUpScript() {
	}
	
	public virtual void Start() {
		Application.LoadLevel("MainMenu");
	}
	
	public virtual void Main() {
	}
}
