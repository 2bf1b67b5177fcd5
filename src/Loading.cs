/*
 * Plays an eleven-frame loading animation on this object and then loads the game scene.
 * FixedUpdate advances loadValue on a fixed-step timer, and Update maps the current loadValue to
 * one of the LoadTex textures assigned in the Inspector.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Loading : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D LoadTex1;

	public UnityEngine.Texture2D LoadTex2;

	public UnityEngine.Texture2D LoadTex3;

	public UnityEngine.Texture2D LoadTex4;

	public UnityEngine.Texture2D LoadTex5;

	public UnityEngine.Texture2D LoadTex6;

	public UnityEngine.Texture2D LoadTex7;

	public UnityEngine.Texture2D LoadTex8;

	public UnityEngine.Texture2D LoadTex9;

	public UnityEngine.Texture2D LoadTex10;

	public UnityEngine.Texture2D LoadTex11;

	public int loadValue;

	public float loadTime;

	public Loading()
	{
		loadValue = 1;
	}

	public virtual void Start()
	{
		
	}

	public virtual void FixedUpdate()
	{
		// Adds 0.2 per physics step, so each stage lasts about fifteen steps; at a 0.02 s fixed
		// step that is about 0.3 s per frame and about 3 s from stage 1 to 11.
		loadTime = loadTime + 0.2f;
		if (!(loadTime < 3)) {
			loadValue++;
			loadTime = 0;
		}
	}

	public virtual void Update()
	{
		// The cases follow loadValue from its starting value of 1; past 11 no case matches, so the
		// last texture stays.
		switch (loadValue) {
			case 1:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex1;
				break;
			case 2:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex2;
				break;
			case 3:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex3;
				break;
			case 4:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex4;
				break;
			case 5:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex5;
				break;
			case 6:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex6;
				break;
			case 7:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex7;
				break;
			case 8:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex8;
				break;
			case 9:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex9;
				break;
			case 10:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex10;
				break;
			case 11:
				GetComponent<UnityEngine.Renderer>().material.mainTexture = LoadTex11;
				UnityEngine.Application.LoadLevel("game");
				break;
		}
	}
}
