/*
 * Keeps playing random clips from m_playlist on an AudioSource added at Start while the playing
 * flag is set. The static Play and Stop find the scene's instance once, cache it in s_instance and
 * set the flag; Stop also halts the sound at once.
 */
using UnityEngine;
using System;

[Serializable]
public class MusicMixer : MonoBehaviour
{
	[NonSerializedAttribute]
	public static MusicMixer s_instance;
	
	public bool m_autoStart;
	public  AudioClip[] m_playlist;
	
	protected int m_currentIndex;
	protected bool m_isPlaying;
	protected bool m_enablePlaylist;

	public MusicMixer()
    {
		m_currentIndex = -1;
        m_enablePlaylist = true;
    }
	public virtual  void  Start ()
	{
		gameObject.AddComponent<AudioSource>();
		// A looping source never finishes on its own, so a new clip is drawn only after the source
		// stops or has no clip.
		GetComponent<AudioSource>().loop = true;
		if (m_autoStart)
			Play();
	}
	
	public virtual  void  Update ()
	{
		if (!GetComponent<AudioSource>() || !m_enablePlaylist)
		    return;
		 
		if (m_isPlaying)
		{
			if (!GetComponent<AudioSource>().isPlaying)
			{
				// Redraws until the index differs from the current one; with one clip or none the
				// first draw stands, and Range(0, 0) gives 0, which the bounds check rejects.
				int i = -1;
				while(true)
				{
					i = UnityEngine.Random.Range(0 , m_playlist.Length);
					if (m_playlist.Length <= 1 || i != m_currentIndex)
					    break;
				}
				 
				if (i >= 0 && i < m_playlist.Length)
				{
				    m_currentIndex = i;
					GetComponent<AudioSource>().clip = m_playlist[m_currentIndex];
					GetComponent<AudioSource>().Play();
				}
			}
		}
		else
			GetComponent<AudioSource>().Stop();
	}
	
	public virtual  void  EnablePlaylist ( bool tf  ){m_enablePlaylist = tf;}
	
	public static MusicMixer GetInstance ()
	{
		if(s_instance == null)
			s_instance = FindObjectOfType(typeof(MusicMixer)) as MusicMixer;
		
		return s_instance;
	}
	
	
	public static void  Play ()
	{
		MusicMixer instance = GetInstance();
		instance.m_isPlaying = true;
	}
	
	public static void  Stop ()
	{
		MusicMixer instance = GetInstance();
		instance.m_isPlaying = false;
		instance.GetComponent<AudioSource>().Stop();
	}

	public virtual  void Main (){}
}
