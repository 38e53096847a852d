/*
 * Loads every non-music clip under the Sounds resources folder into a shared static list once,
 * then plays effects by matching a substring against clip names. Each Play overload and
 * PlayRandomName looks up a clip and plays it at the world origin at half volume. Playback happens
 * only when StaticParams.isSound is on and a clip was found.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SoundEffectsController: MonoBehaviour { 


	
	public static AudioSource audioSource;

	public static  List<AudioClip> list_sound_effects = new List<AudioClip>();

	private void Awake()
	{
		// The static list survives scene reloads, so this count check stops a second controller
		// from loading duplicates.
		if(list_sound_effects.Count==0)
		{
			AudioClip[] ac =  Resources.LoadAll<AudioClip>("Sounds/");

			foreach(AudioClip _ac in ac)
			{
				if(_ac.name.Contains("music"))
					continue;
				
				list_sound_effects.Add(_ac);
			}
		}
	}
	
	// Use this for initialization
	void Start () 
	{

		audioSource = GetComponent<AudioSource>();
	}

	public static void Play(AuType _auT)
	{
		AudioClip _clip;

		// life takes the first matching clip and hits takes a random one; the search text comes
		// from the enum's ToString.
		switch(_auT)
		{
		case AuType.life:
			_clip = SelectSingle(_auT.ToString());
			break;
		case AuType.hits:
			_clip = SelectRandom(_auT.ToString());
			break;
		default:
			_clip = SelectSingle(_auT.ToString());
			break;
			

		}
	
		
			if(StaticParams.isSound&&_clip)
				AudioSource.PlayClipAtPoint(_clip,Vector2.zero,0.5f);

	}

	public static void PlayRandomName(string _name)
	{
		AudioClip _clip = SelectRandom(_name);
		
		if(StaticParams.isSound&&_clip)
			AudioSource.PlayClipAtPoint(_clip,Vector2.zero,0.5f);
		
	}


	public static void Play(string _name)
	{
		AudioClip _clip = SelectSingle(_name);
		
		if(StaticParams.isSound&&_clip)
			AudioSource.PlayClipAtPoint(_clip,Vector2.zero,0.5f);
		
	}

	public static AudioClip SelectRandom(string _name)
	{
		List<AudioClip> selected_ac = new List<AudioClip>();

		foreach(AudioClip _ac in list_sound_effects)
		{
			if(_ac.name.Contains(_name))
				selected_ac.Add(_ac);
		}

		if(selected_ac.Count==0)
			return null;

		// Integer Range excludes its upper bound, so three matching clips give index 0, 1 or 2.
		return selected_ac[UnityEngine.Random.Range(0,selected_ac.Count)];
	}

	public static AudioClip SelectSingle(string _name)
	{
		foreach(AudioClip _ac in list_sound_effects)
		{
			// Contains is a case-sensitive substring test, so the first clip in load order whose
			// name holds the text wins; for example, boom also matches a longer name that contains
			// boom.
			if(_ac.name.Contains(_name))
				return _ac;
		}

		return null;
	}
}
