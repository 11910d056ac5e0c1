/*
 * Rocks the object about its x axis by a sine wave whose amplitude shifts to a new random value
 * every five seconds.
 */
using System;
using UnityEngine;

public class welle : MonoBehaviour {

	private const float def_amp = 3;
	private const float meta_amp = 2.5f;

	private float tiltAngle;

	private float el_time;
	private float el_time2;

	private float curr_val;
	private float last_val;

	private float def_angle;

	private float amplitude;

	// Use this for initialization
	void Start () {
		this.def_angle = this.transform.eulerAngles.x;
		this.tiltAngle = this.def_angle;
		this.el_time = 0;
		this.el_time2 = 0;
		this.curr_val = def_amp;
		this.last_val = def_amp;
	}
	
	// Update is called once per frame
	void Update () {
		el_time += Time.deltaTime;
		el_time2 += Time.deltaTime;

		if (el_time > 5) {
			this.last_val = this.curr_val;
			this.curr_val = 1.75f+UnityEngine.Random.value*meta_amp;
			el_time = 0;
		}

		// SmoothStep clamps el_time to 1, so the blend from the old amplitude finishes one second
		// after each change.
		float factor1 = Mathf.SmoothStep (0, 1, el_time);
		this.amplitude = factor1 * this.curr_val + (1 - factor1) * this.last_val;

		// This equals def_angle plus half the amplitude times sin(el_time2), so amplitude 3 swings
		// 1.5 degrees either side.
		tiltAngle = def_angle - amplitude / 2 + amplitude * (0.5f+0.5f*( Mathf.Sin (el_time2)));
		this.transform.eulerAngles = new Vector3 (tiltAngle, 0, 0);

	}
}
