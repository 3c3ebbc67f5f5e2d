/*
 * Draws a row of buttons that spawn dice prefabs loaded from Resources, up to 15 of each kind,
 * plus a RESET button that destroys every object tagged "Dado". Each OnGUI pass scales the GUI to
 * a fixed 800x600 layout, finds the tagged dice once, and restores the previous GUI matrix at the
 * end.
 */
using System.Linq;
using UnityEngine;
using GoogleMobileAds.Api;

public class GameManager : MonoBehaviour
{
	public GUISkin skin;

	void OnGUI()
	{
		Vector3 scale = new Vector3();
		// Button rects are laid out for 800x600, so a 1600x1200 screen gives a scale of 2 and each
		// 60-unit button draws 120 pixels wide.
		scale.x = Screen.width / 800.0f;
		scale.y = Screen.height / 600.0f;
		scale.z = 1;
		var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		GUI.skin = skin;

		// This lookup runs once per pass, before any button, so a die spawned in this pass is not
		// counted until the next one.
		GameObject[] dices = GameObject.FindGameObjectsWithTag("Dado");

		if (GUI.Button (new Rect(180,0,60,60), "D4")) 
		{
			// Unity names instantiated copies with the prefab name plus "(Clone)", so this counts
			// the dice of one kind; a 16th is refused.
			if (dices.Where(d => d.name.Equals("Dado_4(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_4"));
			}		
		}

		if (GUI.Button (new Rect(240,0,60,60), "D6")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_6(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_6"));
			}		
		}
		if (GUI.Button (new Rect(300,0,60,60), "D8")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_8(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_8"));
			}		
		}
		if (GUI.Button (new Rect(360,0,60,60), "D10")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_10_2(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_10_2"));
			}		
		}
		if (GUI.Button (new Rect(420,0,60,60), "D10*")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_10_1(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_10_1"));
			}		
		}
		if (GUI.Button (new Rect(480,0,60,60), "D12")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_12(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_12"));
			}		
		}
		if (GUI.Button (new Rect(540,0,60,60), "D20")) 
		{
			if (dices.Where(d => d.name.Equals("Dado_20(Clone)")).Count () < 15) {
				Instantiate (Resources.Load ("Dado_20"));
			}		
		}
		if (GUI.Button (new Rect(600,0,60,60), "RESET")) 
		{
			GameObject[] dados = GameObject.FindGameObjectsWithTag ("Dado");
			foreach (GameObject dado in dados) {
				Destroy (dado);
			}
		}
		// Restoring the saved matrix keeps the scaling from affecting other GUI drawing.
		GUI.matrix = svMat;
	}

	void Update ()
	{
	}
	
}
