/*
 * Static sound manager. Named sound definitions are loaded into one table. A looping or non-simple
 * sound is played by adding an AudioSource to the UI camera and tracking it under an integer
 * handle. Each PlaySfx call and each per-handle volume, pitch or stop call also appends a short
 * text event to a list. Record packs that list into a state record for the game recorder, and
 * Replay feeds such a record back through the same calls. Replays depend on the handles repeating,
 * so SetSeed must give the handle counter its value from the start of recording. CreateSfxPlayer
 * must run before anything touches the tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Sfx {

	/// <summary>
	/// Maps each handle to its AudioSource for sounds started through playSfx; 2D one-shot sounds
	/// are never entered here.
	/// </summary>
	private static Hashtable mAudioSourceTable;

	/// <summary>
	/// The last handle given out; playSfx increments it before use.
	/// </summary>
	private static int mSeed;

	/// <summary>
	/// Counter value at the last SetSeed; StopAllReplaySfx treats handles above it as started
	/// during the replay.
	/// </summary>
	private static int mReplayStartSeed;

	/// <summary>
	/// Game object of the most recent 2D one-shot; PlaySfx uses it when asked to stop the previous
	/// sound.
	/// </summary>
	public static GameObject lastSfx;

	//---------------------

	public class SfxDetails {

		/// <summary>
		/// Resource path, including the default-path prefix if AddSfx applied one;
		/// RemoveAllSfxByPath matches it by prefix and SetVolumes by its last segment.
		/// </summary>
		public string         mResource;

		/// <summary>
		/// Simple and not looping together mean the sound plays as a 2D one-shot without a handle.
		/// </summary>
		public bool           mSimple;

		public bool           mLooping;

		public bool           mIsMusic;

		public AudioClip      mAudioClip;



		public SfxDetails(string aResource, bool aSimple, bool aLooping, bool aIsMusic) {
			mResource  = aResource ;
			mSimple    = aSimple   ;
			mLooping   = aLooping  ;
			mIsMusic   = aIsMusic;
			// The clip is loaded here; a null result makes AddSfx discard the definition.
			mAudioClip = MyTools.GetResource(mResource, typeof(AudioClip)) as AudioClip;
		}
	}

	// static member variable
	private static Hashtable mSfxTable =null;

	private static string    mDefaultPath   =null;

	/// <summary>
	/// Events waiting to be recorded, each a comma-separated string; Record joins them with '#'.
	/// </summary>
	private static List<string> mEvents =new List<string>();

	public static float mMusicVolume    = 1.0f;

	public static float mSfxVolume      = 1.0f;



	public static Camera mCamera =null; 

	// constructor
	public Sfx() {
	}

	

	/// <summary>
	/// The camera is looked up on every call. The tables and the counter are created only on the
	/// first call, so later calls keep the loaded sounds and live handles and only change the
	/// default path. Starting the counter at 1 makes the first handle 2.
	/// </summary>
	public static void CreateSfxPlayer(string aDefaultPath) {
		GameObject cam = GameObject.Find("UICamera");
		mCamera = cam.GetComponent<Camera>();

		if (mSfxTable == null) {
			mDefaultPath = aDefaultPath;
			mSfxTable           = new Hashtable()    ;
			mAudioSourceTable   = new Hashtable()    ;
			mSeed               = 1;
		} else {
			mDefaultPath = aDefaultPath;
		}
	}
	
	public static void StartRecord() {
		mEvents.Clear();
	}

	public static void SetSeed(int aSeed) {
		// If the counter is set to its value at the start of recording, replayed playSfx calls
		// receive the same handles as the original calls, so recorded "V", "Pi" and "S" events
		// reach the right sources.
		mReplayStartSeed = mSeed = aSeed;
	}

	public static int GetSeed() {
		return mSeed;
	}


	public static void Record() {
		if (mEvents.Count>0) {
			// Example: the events "P,hit" and "S,3" produce the state "P,hit#S,3". Nothing is
			// recorded when the list is empty.
			StateRecord sr = new StateRecord(1000, "");
			for (int a = 0; a < mEvents.Count; a++) {
				sr.mState += mEvents[a];
				if (a<mEvents.Count-1) {
					sr.mState += "#";
				}
			}
			Game.mGame.mGameRecorder.RecordState(sr);
			mEvents.Clear();
		}
	}

	public static void Replay(StateRecord aStateRecord) {
		// Each event is split on ',' and dispatched by its tag, and unknown tags are skipped. The
		// replayed calls add their own events to mEvents, just as live calls do.
		string[] lines = aStateRecord.mState.Split("#"[0]);
		for (int i = 0; i < lines.Length; i++) {
			string[] strs = lines[i].Split(","[0]);
			if (strs[0]=="P") {  // Play
				Sfx.PlaySfx(strs[1], false);
			} else if (strs[0]=="V") { //SetVolume
				// The last field is "1" for music. The volume was written with two decimals, so
				// the replayed value is rounded.
				Sfx.SetSfxVolume(int.Parse(strs[1]), float.Parse(strs[2], CultureInfo.InvariantCulture), int.Parse(strs[3])==1);
			} else if (strs[0]=="Pi") { //SetPitch
				Sfx.SetSfxPitch(int.Parse(strs[1]), float.Parse(strs[2], CultureInfo.InvariantCulture));
			} else if (strs[0]=="S") { //Stop
				Sfx.StopSfx(int.Parse(strs[1]));
			} 	
		}
	}
	
	
	//------------------------
	// Public Methods:
	//-------------------------

	/*-----------
	 * Adds a Sound defined by:
	 * 
	 * <aSfxName>       : the index name of the sound
	 * <aResource>      : a string with the path for the resourse
	 * <aSimple>        : if <true> play the sound once, not being able to pause it
	 * <aLooping>       : if <true> keep looping forever
	 * <aIsMusic>       : if <true> if Forground music
	 * 
	 * ----------*/
	public static void AddSfx(string aSfxName, string aResource, bool aSimple, bool aLooping, bool aIsMusic=false) {
		// If the name already exists, the first definition is kept and the new one is ignored
		// without a message.
		if (mSfxTable.ContainsKey(aSfxName)) {
			return;
		}
		// The default path is prefixed only if it contains '/'; for example "Sfx/" plus "hit"
		// loads "Sfx/hit".
		if ((mDefaultPath != null) && mDefaultPath.IndexOf("/") >= 0) {
			aResource = mDefaultPath + aResource;
		}
		SfxDetails sd = new SfxDetails(aResource, aSimple, aLooping, aIsMusic);
		if (sd.mAudioClip != null) {
			mSfxTable.Add(aSfxName, sd);
		} else {
			Debug.LogWarning("AddSfx> Bad Resource!: '"+aResource+"'");
		}
	}

	public static void RemoveAllSfxByPath(string aPath) {
		// Keys are collected first, because removing from the Hashtable while enumerating it would
		// invalidate the enumerator. A definition matches when its resource path starts with
		// aPath.
		List<string> names = new List<string>();
		foreach (DictionaryEntry de in mSfxTable) {
			SfxDetails sd = de.Value as SfxDetails;
			if ((sd != null) && (sd.mResource.IndexOf(aPath) == 0)) {
				names.Add(de.Key.ToString());
			}
		}
		foreach (string name in names) {
			RemoveSfx(name);
		}

	}
	
	public static void RemoveSfx(string aSfxName) {
		if (mSfxTable.ContainsKey(aSfxName)) {
			SfxDetails sd = mSfxTable[aSfxName] as SfxDetails;
			// Tracked sources that use this clip are destroyed before the definition is removed.
			RemoveAudioSources(sd.mAudioClip);
			mSfxTable.Remove(aSfxName);
		}
	}


	
	public static void RemoveAllStoppedSfx() {
		List<int> toBeRemoved = new List<int>();
		// Only handle-tracked sources are checked. Stopped ones are destroyed and their handles
		// become unknown, so IsPlayingSfx then returns false for them.
		foreach (int handle in mAudioSourceTable.Keys) {
			AudioSource a = mAudioSourceTable[handle] as AudioSource;
			if (!a.isPlaying) {
				toBeRemoved.Add(handle);
			}
		}
		for (int i = toBeRemoved.Count-1; i >=0; i--) {
			RemoveAudioSource(toBeRemoved[i], GetAudioSource(toBeRemoved[i]));
		}	
	}


	
	/*--------------------------
	 * Plays a sound defined by:
	 * <aSfxName>     the index name of the sound
	 * <stopLastSfx>  if <true> stops and destroys the last one shot sound first
	 * --------------------------*/
	public static int PlaySfx(string aSfxName, bool stopLastSfx=false) {
		// The event is recorded before the name is checked, so a missing sound is also replayed
		// and logged again.
		mEvents.Add("P,"+aSfxName);
		if (mSfxTable.ContainsKey(aSfxName)) {
			SfxDetails sd = mSfxTable[aSfxName] as SfxDetails ;
			if (sd!=null){
				// Only one-shot 2D playback sets lastSfx, so this stops at most the last one-shot
				// and never a handle-tracked source.
				if (stopLastSfx && lastSfx != null) {
					lastSfx.GetComponent<AudioSource>().Stop();
					GameObject.Destroy(lastSfx);
				}
				// A one-shot returns 0, the same value as a failure, so callers cannot control it
				// by handle.
				if (sd.mSimple==true && sd.mLooping==false) {
					playSimpleSfx2D(sd);
					return 0;
				} else {
					return playSfx(sd);
				}
			} else {
				Debug.LogError("Missing Sfx(B): "+aSfxName);
			}
		} else {
			Debug.LogWarning("Missing Sfx: "+aSfxName);
		}
		return 0;
	}

	public static bool IsPlayingSfx(int aSfxHandler) {
		AudioSource a = GetAudioSource(aSfxHandler);
		if ((a != null) &&  a.isPlaying) {
			return true;
		}
		return false;
	}

	/*-----
	 * Sets the volume of a given sound
	 *------------------*/
	public static void SetSfxVolume(int aSfxHandler, float aVolume, bool aIsMusic=false) {
		// The source volume is aVolume scaled by the global music or effects multiplier; for
		// example 0.5 with mSfxVolume 0.8 gives 0.4. The event stores the unscaled value with two
		// decimals.
		AudioSource a = GetAudioSource(aSfxHandler);
		int ism=0;
		if (aIsMusic) {
			ism = 1;
		}
		mEvents.Add("V,"+aSfxHandler+","+aVolume.ToString("F2", CultureInfo.InvariantCulture)+","+ism);
		if (a != null) {
			if (aIsMusic) {
				a.volume = aVolume * mMusicVolume;
			} else {
				a.volume = aVolume * mSfxVolume;
			}
		}
	}

	public static void SetSfxPitch(int aSfxHandler, float aPitch) {
		AudioSource a = GetAudioSource(aSfxHandler);
		// Pitch is recorded at full invariant-culture precision, unlike volume.
		mEvents.Add("Pi,"+aSfxHandler+","+aPitch.ToString(CultureInfo.InvariantCulture));
		if (a != null) {
			a.pitch = aPitch;
		}
	}


	/*------
	 * Stops playing a sound
	 * -------------*/
	public static void StopSfx(int aSfxHandler) {
		// An unknown handle, including 0, is still recorded but changes nothing.
		mEvents.Add("S,"+aSfxHandler);
		AudioSource a = GetAudioSource(aSfxHandler);
		RemoveAudioSource(aSfxHandler, a);
	}
	
	public static void StopAllReplaySfx() {
		List<int> toBeRemoved = new List<int>();
		foreach (int handle in mAudioSourceTable.Keys) {
			// Only handles above the replay baseline are stopped; sources started before SetSeed
			// keep playing.
			if (handle>mReplayStartSeed) {
				AudioSource a = mAudioSourceTable[handle] as AudioSource;
				if (a != null) {
					toBeRemoved.Add(handle);
				}
			}
		}
		for (int i = toBeRemoved.Count-1; i >=0; i--) {
			RemoveAudioSource(toBeRemoved[i], GetAudioSource(toBeRemoved[i]));
		}	
	}
	
	/*------
	 * Returns true if aSfxName exists
	 * -------------*/
	public static bool IsSfx(string aSfxName) {
		if (mSfxTable.ContainsKey(aSfxName)) {
			return true;
		} else {
			return false;
		}
	}
	
	
	//------------------------
	// Private Methods:
	//-------------------------
	private static void RemoveAudioSource(int aSfxHandler, AudioSource aAudioSource) {
		// Only the AudioSource component is destroyed, not the game object it is on, which is the
		// camera for tracked sounds.
		if (aAudioSource != null) {
			mAudioSourceTable.Remove(aSfxHandler);
			GameObject.Destroy(aAudioSource);
		}
	}
	
	private static AudioSource GetAudioSource(int aSfxHandler) {
		if (mAudioSourceTable.ContainsKey(aSfxHandler)){
			return mAudioSourceTable[aSfxHandler] as AudioSource;
		}
		return null;
	}
	
	/*-----------
	 * plays a sound only once (fastest way)
	 * -----------*/
	private static void playSimpleSfx(SfxDetails aSfxDetails) {
		// PlayClipAtPoint plays the clip at the camera position. Muted effects are skipped, but
		// music volume is not checked for zero.
		if (aSfxDetails.mIsMusic) {
			AudioSource.PlayClipAtPoint(aSfxDetails.mAudioClip, mCamera.transform.position, mMusicVolume);
		} else {
			if (mSfxVolume <= 0.0f) {
				return;
			}
			AudioSource.PlayClipAtPoint(aSfxDetails.mAudioClip, mCamera.transform.position, mSfxVolume);
		}
	}
	

	
	/*-----------
	 * plays a sound once in 2D
	 * -----------*/
	private static void playSimpleSfx2D(SfxDetails aSfxDetails) {
		if (aSfxDetails.mIsMusic) {
			myPlayOneShot(aSfxDetails, mMusicVolume);
		} else {
			// Muted effects create no object at all; music volume is not checked.
			if (mSfxVolume <= 0.0f) {
				return;
			}
			myPlayOneShot(aSfxDetails, mSfxVolume);
		}
	}
	
	private static void myPlayOneShot(SfxDetails aSfxDetails, float aVolume) {
		// lastSfx is set even when no object was created.
		GameObject go = MyTools.AddChild(null, "MyOneShotSfx");
		lastSfx = go;
		if (go != null) {
			AudioSource source = (AudioSource) go.AddComponent(typeof(AudioSource));
			source.clip = aSfxDetails.mAudioClip;
			source.volume = aVolume;
			source.Play();
			// The object destroys itself 0.1 s after the clip ends, so each one-shot cleans up
			// without any tracking.
			GameObject.Destroy(go, aSfxDetails.mAudioClip.length+.1f);
		}
	}
	
	
	private static int playSfx(SfxDetails aSfxDetails) {
		// Muted effects return handle 0 and create no source; music starts whatever its volume.
		if (!aSfxDetails.mIsMusic && mSfxVolume <= 0.0f) {
			return 0;
		}
		// Sources are added as components on the camera's game object, so several can exist there
		// at once.
		AudioSource source = (AudioSource) mCamera.gameObject.AddComponent(typeof(AudioSource));
		if (aSfxDetails.mLooping) {
			source.loop = true;
		}
		source.clip = aSfxDetails.mAudioClip;
		if (aSfxDetails.mIsMusic) {
			source.volume = mMusicVolume;
		} else {
			source.volume = mSfxVolume;
		}
		
		// The counter is incremented first, so the new handle is one past the previous one; for
		// example mSeed 5 gives handle 6. An existing entry under that key is overwritten, because
		// Hashtable.Add throws on a duplicate key.
		if (mAudioSourceTable.ContainsKey(mSeed+1)) {
			mAudioSourceTable[++mSeed] = source;
		} else {
			mAudioSourceTable.Add(++mSeed, source);
		}
		source.Play();	
		return mSeed;
	}
	
	
	
	
	
	private static void RemoveAudioSources(AudioClip aAudioClip) {
		// Matching handles are collected first and destroyed afterwards, so the table is not
		// changed during enumeration.
		List<int> toBeRemoved = new List<int>();
		foreach (int handle in mAudioSourceTable.Keys) {
			AudioSource a = mAudioSourceTable[handle] as AudioSource;
			if ((a != null) && (a.clip == aAudioClip)) {
				toBeRemoved.Add(handle);
			}
		}
		for (int i = toBeRemoved.Count-1; i >=0; i--) {
			RemoveAudioSource(toBeRemoved[i], GetAudioSource(toBeRemoved[i]));
		}
	}
	
	public static void SetSfxVolume(float aVolume) {
		mSfxVolume = aVolume;
		// Tracked sources that are already playing are updated as well.
		SetVolumes();
	}
	
	public static void SetMusicVolume(float aVolume) {
		mMusicVolume = aVolume;
		SetVolumes();
	}
	
	public static float GetMusicVolume() {
		return mMusicVolume;
	}
	
	private static void SetVolumes() {
		// A source is matched to a definition by comparing the clip name with the last '/' segment
		// of the resource path; for example resource "Sfx/hit" matches a clip named "hit".
		foreach (DictionaryEntry de in mAudioSourceTable) {
			AudioSource a = de.Value as AudioSource;
			if (a!=null) {
				foreach (DictionaryEntry de2 in mSfxTable) {
					SfxDetails sd = de2.Value as SfxDetails ;
					if (sd != null) {
						if (GetFileName(sd.mResource) == a.clip.name) {
							if (sd.mIsMusic) {
								a.volume = mMusicVolume;
							} else {
								// A source set to 0 elsewhere stays silent. When effects are
								// muted, the source gets 0.0001 instead of 0, so it still passes
								// this non-zero test and follows the next volume change.
								if (a.volume != 0f) {
									if (mSfxVolume == 0f) {
										a.volume = 0.0001f;
									} else {
										a.volume = mSfxVolume;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	private static string GetFileName(string aFullName) {
		// Returns the text after the last '/', or the whole string if it contains no '/'.
		string[] names = aFullName.Split("/"[0]);
		if (names.Length > 0) {
			return names[names.Length-1];
		}
		return string.Empty;
	}
}
