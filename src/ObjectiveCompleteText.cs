/*
 * Shows a short objective notice on the attached Text. Show restores the text's colour and content
 * and starts FadeOut, which waits one second, then lowers alpha to zero over one more second and
 * finally disables the Text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ObjectiveCompleteText : MonoBehaviour {

	public static ObjectiveCompleteText instance;
	private Text text;
	private Color originalColor;

	void Awake(){
		instance = this;
		text = GetComponent<Text> ();
		originalColor = text.color;
		text.enabled = false;
	}

	void Start () {
		instance = this;
		text = GetComponent<Text> ();
		originalColor = text.color;
		text.enabled = false;
		text.text = " ";
		StopCoroutine (FadeOut ());
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Each call stops the earlier fade and starts its own, so a new notice gets its full time.
	/// </summary>
	public void Show(string value){
		StopAllCoroutines ();
		text.enabled = true;
		text.text = " " + value;
		text.color = originalColor;
		StartCoroutine (FadeOut ());
	}

	/// <summary>
	/// lerper grows by deltaTime / lerpTime each frame, so at 60 fps the fade takes about 60
	/// frames. Color.Lerp clamps the last step if it passes 1.
	/// </summary>
	public IEnumerator FadeOut(){
		yield return new WaitForSeconds (1f);
		Color targetColor = originalColor;
		targetColor.a = 0;
		float lerper = 0f;
		float lerpTime = 1f;
		while(lerper < 1){
			lerper += Time.deltaTime / lerpTime;
			text.color = Color.Lerp (originalColor, targetColor, lerper);
			yield return new WaitForEndOfFrame ();
		}
		text.enabled = false;
	}
}
