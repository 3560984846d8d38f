using UnityEngine;
using System.Collections;

/// <summary>
/// Plays musicFiles in order, one after another, wrapping to the first after the last.
/// </summary>
public class MusicManager : MonoBehaviour {

	public AudioClip[] musicFiles;
	
	private int songNumber = 0; //for keep track of songs
	private bool playNextSong = true;

	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The flag stays false while a song plays, so only one coroutine runs at a time.
		if (playNextSong == true) {
			StartCoroutine (PlaySong()); 
		}
	}
	
	private IEnumerator PlaySong() { //use to wait in between songs without stopping the update function
		
		playNextSong = false;
		audio.clip = musicFiles[songNumber]; //gets an audio clip from the array
		audio.Play(); //plays the audio clip
		// Waits the clip's full length; an empty array would throw at the index above.
		yield return new WaitForSeconds(audio.clip.length); //waits for the clip to end before continueing
		playNextSong = true; //so it can move onto the next clip
		songNumber++; //so it can progress through the array
		if (songNumber == musicFiles.Length) { //wrap around so it doesn't just stop playing songs after the first round
			songNumber = 0; 
		}
	}
}
