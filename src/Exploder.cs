/*
 * Clicking the object steps through a cycle of animations, one step per click, and ignores clicks
 * while "Explode", "Close" or "Spin" is playing. The stage counter remembers the step between
 * clicks. The water emitter and tap sound fetched in Start are switched on and off 1.5 seconds
 * after each spin starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Exploder : MonoBehaviour {
	public GameObject water;
	int stage=0;
	ParticleEmitter waterEmitter;
	AudioSource tapSound;
	
	public virtual void Start() 
	{
		// The water object needs a ParticleEmitter and this object an AudioSource, because
		// OnMouseDown uses both.
		waterEmitter = (ParticleEmitter)water.GetComponent(typeof(ParticleEmitter));
		tapSound = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator OnMouseDown()
	{
		if (!gameObject.animation.IsPlaying("Explode")
		&& !gameObject.animation.IsPlaying("Close")
		&& !gameObject.animation.IsPlaying("Spin")
		) //Если в данный момент не играет анимация
		{
			// The counter plays steps 1 to 4. On the fifth click it reaches 5, the default case
			// resets it to 0 and nothing plays, so the sixth click explodes again.
			stage=stage+1;
			Debug.Log("Playing Animation Stage" + stage);
			switch (stage){//Порядок срабатывания анимации
				case 1://"взрыв"
					gameObject.animation.CrossFade("Explode");
					waterEmitter.emit = false;
					break;
				case 2://"складывание"
					gameObject.animation.CrossFade("Close");
					break;
				case 3://"вращение"
					gameObject.animation.CrossFade("Spin");
					// The coroutine pauses here, so water and sound start after the spin has
					// begun.
					yield return new WaitForSeconds(1.5f);
					waterEmitter.emit = true;
					tapSound.Play();//проигрываем звук
					break;
				case 4:
					gameObject.animation.CrossFade("Spin");//вращение
					yield return new WaitForSeconds(1.5f);
					waterEmitter.emit = false;
					tapSound.Stop();//останавливаем звук
					break;
				default:
					stage=0;
					break;
			}
		}
	}
}
