/*
 * Fades a UI image by stepping its alpha 0.1 per frame in Update, in the direction set by the last
 * call to FadeIn or FadeOut. Start stores the instance in a static field so it can be reached
 * without a reference, and hides the image.
 */
using UnityEngine;

public class fade_out : MonoBehaviour {
	public static fade_out fade_out_Instance;
	public UnityEngine.UI.Image FadeImage;
	[SerializeField]
	private bool fadein,fadeout;
	private Color fadeColor;
	public bool cam_Pos;
	[SerializeField]
	private bool fadein_bool,fadeout_bool;
	void Start () {
		fade_out_Instance = this;
		FadeImage.enabled = false;
	}
	void Update () {
		if (cam_Pos) {
			cam_Pos = false;
		}
		if (fadein) {
			// The image is disabled once alpha falls to 0.1, so it stops covering the view.
			if (FadeImage.color.a <= 0.1) {
				FadeImage.enabled = false;
				fadeColor = FadeImage.color;
				fadeColor.a = 0.6f;
			}
			if (FadeImage.color.a >= 0) {
				fadeColor = FadeImage.color;
				fadeColor.a -= 0.1f;
				FadeImage.color = fadeColor;
			}
		} else if(fadeout){
			if (!FadeImage.enabled) {
				FadeImage.enabled = true;
				fadeColor = FadeImage.color;
				fadeColor.a = 0.5f;
			}
			if (FadeImage.color.a <= 1f) {
				FadeImage.enabled = true;
				fadeColor = FadeImage.color;
				fadeColor.a += 0.1f;
				FadeImage.color = fadeColor;
			}
		}
		
	}
	public void FadeIn(){
		fadein = true;
		fadeout = false;
	}
	public void FadeOut(){
		fadein = false;
		fadeout = true;
	}
}
