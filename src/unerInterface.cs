/*
 * Two corner buttons switch between a window model and a table model. One finger drags the window,
 * and a click explodes or folds back whichever model is active. Each model keeps its own exploded
 * flag, and folding plays the same "Explode" clip backwards from its end.
 */
using UnityEngine;

[System.Serializable]
public class unerInterface : MonoBehaviour {
	public Renderer cubecol;
	public Texture tableGUI;
	public Texture windowGUI;
	public GameObject WindowObj;
	public GameObject TableObj;
	public AudioClip clickSound;
	
	/// <summary>
	/// Side of each square button in pixels. The two buttons stack upward from the bottom-right
	/// corner.
	/// </summary>
	int Guisize = 128;
	bool tableExploded;
	bool windowExploded;
	float speed = 0.1f;
	
	
	public virtual void Start () {
		WindowObj.active = true;
		WindowObj.renderer.material.color = Color.red;
	}
	
	public virtual void Update () {
		// These run in order, so the highest matching count wins: one touch gives red, two give
		// white, three or more give blue.
		if(Input.touchCount>0)	WindowObj.renderer.material.color = Color.red;
		if(Input.touchCount>1)	WindowObj.renderer.material.color = Color.white;
		if(Input.touchCount>2)	WindowObj.renderer.material.color = Color.blue;
		
		if (Input.touchCount>0){
			if (Input.GetTouch(0).phase == TouchPhase.Moved){//если первый палец двигается
				Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				
				// The drag is negated and scaled by speed, so a 10-pixel finger move shifts the
				// window 1 unit the opposite way. This applies only to the window, even while the
				// table is shown.
				WindowObj.transform.Translate(-touchDeltaPosition.x * speed, -touchDeltaPosition.y * speed, 0);
				
				
			}	
		}
		
	}
	
	public virtual void OnGUI () {
        if (GUI.Button(new Rect(Screen.width - Guisize, Screen.height - Guisize, Guisize, Guisize),
			tableGUI)) {
				audio.PlayOneShot (clickSound);//проигрываем звук
				TableObj.active = true;
				WindowObj.active = false;
			}
        if (GUI.Button(new Rect(Screen.width - Guisize, Screen.height - Guisize*2, Guisize, Guisize),
			windowGUI)) {
				audio.PlayOneShot (clickSound);//проигрываем звук
				WindowObj.active = true;
				TableObj.active = false;
			}
    }
 
	public virtual void OnMouseDown () {
		if (WindowObj.active == true){
			
			if (windowExploded == false){//если еще не взорван
				WindowObj.animation["Explode"].speed = 1;//анимация в прямую
				WindowObj.animation.Play();//бабах
				windowExploded = true;//взорван		
				gameObject.audio.Play();
			} else {//если взорван
				WindowObj.animation["Explode"].speed = -1;//анимация в обратную
				// Reverse playback starts at the clip's end, so it runs back from the exploded
				// pose.
				WindowObj.animation["Explode"].normalizedTime = 1;
				WindowObj.animation.Play();//складывание
				windowExploded = false;//складываем		
				gameObject.audio.Play();
			}
		}else{
			// Whenever the window is inactive, the click goes to the table, using the same steps
			// with its own flag.
			if (tableExploded == false){
				TableObj.animation["Explode"].speed = 1;
				TableObj.animation.Play();
				tableExploded = true;
				gameObject.audio.Play();
			} else {
				TableObj.animation["Explode"].speed = -1;
				TableObj.animation["Explode"].normalizedTime = 1;
				TableObj.animation.Play();
				tableExploded = false;
				gameObject.audio.Play();
			}
		}

	}
}
