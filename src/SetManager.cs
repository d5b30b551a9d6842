/*
 * Owns the settings object and a list of audio sources that SetMute mutes or unmutes together.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetManager {
	public Set set;
	public List<AudioSource> audioList = new List<AudioSource>();
	public SetManager(){
		set = new Set ();
		set.isFirst = true;
    }
	public void SetMute(bool b){
		for (int i = 0; i < audioList.Count; i++) {
			// Null entries are skipped.
			if (audioList [i] != null) {
				audioList [i].mute = b;
			}
		}
	}

 
}
