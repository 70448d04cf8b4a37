/*
 * Destroys its object on the first frame its particle system is no longer playing.
 */
using UnityEngine;

public class Destroyeffect : MonoBehaviour {

	private ParticleSystem effect;

	void Start () {
		effect = GetComponent<ParticleSystem> ();
	}
	

	void Update () {
		if (!effect.isPlaying) {
			Destroy(this.gameObject);
		}
	}
}
