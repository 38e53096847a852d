/*
 * Loads every clip whose name contains music into a shared static list once. Each frame while
 * sound is enabled, it starts a randomly chosen track whenever the attached AudioSource is idle.
 * Turning sound off stops playback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SoundMusicController: MonoBehaviour { 

	private AudioSource audioSource;


	public static  List<AudioClip> list_background_music = new List<AudioClip>();
	
	private void Awake()
	{
		// The list is static and persists, so only the first instance loads it.
		if(list_background_music.Count==0)
		{
			AudioClip[] ac =  Resources.LoadAll<AudioClip>("Sounds/");
			foreach(AudioClip _ac in ac)
			{
								if(_ac.name.Contains("music"))
							list_background_music.Add(_ac);
			}
		}
	}
	
	// Use this for initialization
	void Start () 
	{

		audioSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(StaticParams.isSound)
		{
			if(!audioSource.isPlaying)
			{
				audioSource.clip = list_background_music[UnityEngine.Random.Range(0,list_background_music.Count)];

				audioSource.Play();
			}
		}else
		{
			audioSource.Stop();
		}
	}
}
