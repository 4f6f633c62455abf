/*
 * Plays voice hints and comments of several kinds through one AudioSource, with at most one clip
 * playing or queued at a time. Awake loads each random kind's clips from Resources folders named
 * after HintType, while ISeeWhatYouSee and Hints take per-level clips from hintPairs matched by
 * stage name. PreloadSound picks the next clip index for a kind into preloadedSound and loads its
 * audio data. PlaySound applies each kind's counters, and any resulting clip goes to SoundPlayer,
 * which queues it by priority. WaitingSound starts it after the current clip ends, and SoundEnd
 * clears that kind's slot. Per-stage counters live in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class HintSounds : MonoBehaviour {
	
	public enum HintType{VictimStories, Hints, ISeeWhatYouSee, FinalButton, ThirdFinger, DropThemAll, FiveTries, ReplayComment, WinCondition, Prologue, Epilogue}
	
	[Serializable]
	public class VoicePairs{public string name; public AudioClip Isee; public AudioClip Hint;}
	
	/// <summary>
	/// Indexed by HintType value; the entries for ISeeWhatYouSee and Hints stay null.
	/// </summary>
	private AudioClip[][] sounds;
	/// <summary>
	/// Chosen clip index per HintType, or -1 when none is loaded.
	/// </summary>
	private int[] preloadedSound;
	public VoicePairs[] hintPairs;
	public static HintSounds SP;
	/// <summary>
	/// -1 means idle. A request plays only if its priority is higher, so while a priority 0 clip
	/// waits or plays, another priority 0 request is dropped and only a priority 1 hint can replace
	/// it.
	/// </summary>
	private int nextSoundPiority = -1;
	private AudioSource source;
	private float volume;
	
	private IEnumerator waitingSound;
	private IEnumerator soundEnd;
	private IEnumerator fadeOut;
	
	private float aVictimStoriesCountDown;
	private float aVictimStoriesCountDownLimit;
	
	private int aDropThemAllCount;
	private int aFiveTriesCount;
	
	private float aReplayCommentCountDown;
	private float aReplayCommentCountDownLimit;
	
	/// <summary>
	/// Capacity 13 sets the VictimStories index range to 0 through 12, because FillRandomIntList
	/// reads Capacity.
	/// </summary>
	private List<int> aVictimStoriesRandoms = new List<int>(13);
	/// <summary>
	/// One shuffled 0 to 9 list for each WinCondition group of ten clips.
	/// </summary>
	private List<int>[] aWinConditionRandoms = new List<int>[3];
	/// <summary>
	/// Last WinCondition clip index, used to tell which group is currently loaded.
	/// </summary>
	private int aWinConditionLastLoaded = -1;
	
	#region Common Methods
	void Awake() {
		SP = this;
		source = gameObject.GetComponent<AudioSource>();
		sounds = new AudioClip[System.Enum.GetValues(typeof(HintType)).Length][];
		preloadedSound = new int[System.Enum.GetValues(typeof(HintType)).Length];
		for(int i=0;i<sounds.GetLength(0);i++) {
			preloadedSound[i] = -1;
			// The per-level kinds are skipped because their clips come from hintPairs.
			if(i!=(int)HintType.ISeeWhatYouSee && i!=(int)HintType.Hints) {
				sounds[i] = Resources.LoadAll<AudioClip>("Hints/Random/" + System.Enum.GetName(typeof(HintType), i));
			}
		}
		for(int i=0;i<aWinConditionRandoms.Length;i++) {
			aWinConditionRandoms[i] = new List<int>(10);
			FillRandomIntList(ref aWinConditionRandoms[i]);
		}
		FillRandomIntList(ref aVictimStoriesRandoms);
	}
	
	void Start () {
		Game.mGame.StageFinished += OnStageDone;
		
		// Initial waits in seconds before the first victim story or replay comment.
		aVictimStoriesCountDownLimit = UnityEngine.Random.Range(6f, 15f);
		aReplayCommentCountDownLimit = UnityEngine.Random.Range(3f, 10f);
	}
	
	void OnApplicationPause(bool aPause) {
		if(!aPause) {
			
		}
	}
	void Update() {
		// Timers advance only on the game screen, before game over and while nothing plays; live
		// play counts toward victim stories and replay playback toward replay comments.
		if(MainUI.SP.canvasGame.activeSelf && !Game.mGame.theApp.mGameOver && !source.isPlaying) {
			if(!Game.mGame.mGameRecorder.IsPlayBack()) {
				aVictimStoriesCountDown += Time.deltaTime;
				if(aVictimStoriesCountDown > aVictimStoriesCountDownLimit) {
					PlaySound(HintType.VictimStories);
				}
			}
			else {
				aReplayCommentCountDown += Time.deltaTime;
				if(aReplayCommentCountDown > aReplayCommentCountDownLimit) {
					PlaySound(HintType.ReplayComment);
				}
			}
		}
	}
	#endregion
	
	public void GameEnded() {
		if(source.isPlaying) {
			if(fadeOut!=null) StopCoroutine(fadeOut);
			// Speed 2 fades from full volume in half a second.
			fadeOut = FadeOut(2f);
			StartCoroutine(fadeOut);
		}
	}
	
	private void OnStageDone(bool solved) {
		aDropThemAllCount = 0;
		// A finished stage resets the drop count and either plays the win line or counts a failed
		// attempt.
		StartWinCondition(solved);
	}
	
	public void LevelLoad() {
		if(MainUI.mAnalyticsLastStageName != MainUI.mLastStageName) {
			// Entering a different stage resets the five-tries count and picks fresh initial
			// waits.
			aFiveTriesCount = 0;
			aVictimStoriesCountDownLimit = UnityEngine.Random.Range(8f, 20f);
			aReplayCommentCountDownLimit = UnityEngine.Random.Range(5f, 15f);
		}
		
		PreloadSound(HintType.WinCondition, true);
		PreloadSound(HintType.ThirdFinger, true);
		// ISeeWhatYouSee is always reloaded because its clip depends on the stage; the other kinds
		// keep a clip that is already loaded.
		PreloadSound(HintType.ISeeWhatYouSee, false);
		PreloadSound(HintType.FinalButton, true);
		PreloadSound(HintType.DropThemAll, true);
		if(Game.mGame.mGameRecorder.IsPlayBack()) {
			PreloadSound(HintType.ReplayComment, true);
		}
		else {
			PreloadSound(HintType.VictimStories, true);
		}
		if(aFiveTriesCount > 4) {
			PreloadSound(HintType.FiveTries, true);
		}
	}
	private void PreloadSound(HintType type, bool onlyIfNotLoaded = false) {
		int typeIndex = (int)type;
		int now;
		if(type == HintType.WinCondition) {
			// Zero attempts use clips 0 to 9, one or two use 10 to 19, and three or more use 20 to
			// 29; for example, two attempts and a drawn 7 give clip 17.
			int soundRange = PlayerPrefs.GetInt("sAttempts" + MainUI.mLastStageName, 0);
			if(soundRange == 0) {
				soundRange = 0;
			}
			else if(soundRange < 3) {
				soundRange = 10;
			}
			else {
				soundRange = 20;
			}
			// Keeps the loaded clip when it already lies in the wanted group of ten.
			if(onlyIfNotLoaded && preloadedSound[typeIndex]!=-1 && aWinConditionLastLoaded>=soundRange && aWinConditionLastLoaded<soundRange+10) return;
			
			now = soundRange + GetRandomIntList(ref aWinConditionRandoms[soundRange/10]);
			aWinConditionLastLoaded = now;
		}
		else if(type == HintType.VictimStories) {
			if(onlyIfNotLoaded && preloadedSound[typeIndex]!=-1) return;
			
			now = GetRandomIntList(ref aVictimStoriesRandoms);
		}
		else if(IsRandomSound(type)) {
			if(onlyIfNotLoaded && preloadedSound[typeIndex]!=-1) return;
			
			now = UnityEngine.Random.Range(0,sounds[typeIndex].Length);
		}
		else {
			now = GetSoundOfLevel(type);
			// Per-level kinds store -1 when no hintPairs entry matches the stage, which makes
			// GetPreloadSound return null.
			if(now==-1) {
				preloadedSound[typeIndex] = now;
				return;
			}
		}
		
		if(type == HintType.ISeeWhatYouSee) {
			if(preloadedSound[typeIndex] != -1 && now!=preloadedSound[typeIndex])
				hintPairs[preloadedSound[typeIndex]].Isee.UnloadAudioData();
		}
		else if(type == HintType.Hints) {
			if(preloadedSound[typeIndex] != -1 && now!=preloadedSound[typeIndex])
				hintPairs[preloadedSound[typeIndex]].Hint.UnloadAudioData();
		}
		else {
			// Random kinds compare clip objects, so a different index pointing to the same clip
			// keeps its data loaded.
			if(preloadedSound[typeIndex] != -1 && sounds[typeIndex][now]!=sounds[typeIndex][preloadedSound[typeIndex]])
				sounds[typeIndex][preloadedSound[typeIndex]].UnloadAudioData();
		}
		
		// The previous clip's data is released before the new index is stored and loaded.
		preloadedSound[typeIndex] = now;
		
		if(type == HintType.ISeeWhatYouSee) {
			hintPairs[preloadedSound[typeIndex]].Isee.LoadAudioData();
		}
		else if(type == HintType.Hints) {
			hintPairs[preloadedSound[typeIndex]].Hint.LoadAudioData();
		}
		else {
			sounds[typeIndex][preloadedSound[typeIndex]].LoadAudioData();
		}
	}
	private AudioClip GetPreloadSound(HintType type) {
		int typeIndex = (int)type;
		// Loads a clip on demand when the slot is empty, for example after SoundEnd has cleared
		// it.
		if(preloadedSound[typeIndex] == -1) {
			PreloadSound(type, false);
		}
		if(preloadedSound[typeIndex] != -1) {
			if(type == HintType.ISeeWhatYouSee) {
				return hintPairs[preloadedSound[typeIndex]].Isee;
			}
			else if(type == HintType.Hints) {
				return hintPairs[preloadedSound[typeIndex]].Hint;
			}
			return sounds[typeIndex][preloadedSound[typeIndex]];
		}
		return null;
	}
	private bool IsRandomSound(HintType type) {
		if(type == HintType.ISeeWhatYouSee || type == HintType.Hints) {
			return false;
		}
		return true;
	}
	
	public void SetVolume(float aVolume)
	{
		volume = aVolume;
		source.volume = aVolume;
	}
	
	public void PlaySound(HintType type) {
		int piority = 0;
		AudioClip clip = null;
		switch(type) {
		case HintType.VictimStories:
			aVictimStoriesCountDown = 0f;
			aVictimStoriesCountDownLimit = UnityEngine.Random.Range(340f, 1000f);
			
			clip = GetPreloadSound(type);
			break;
		case HintType.Hints:
			// This per-stage counter cycles through 0, 1, 2 and 3, and the hint plays only when it
			// reads 0, so on the 1st, 5th and 9th call; its priority 1 outranks every other kind.
			int aNumOfUsers = PlayerPrefs.GetInt("sHints" + MainUI.mAnalyticsLastStageName, 0);
			if(aNumOfUsers == 0) {
				clip = GetPreloadSound(type);
				piority = 1;
				aNumOfUsers++;
			}
			else if(aNumOfUsers > 2) {
				aNumOfUsers = 0;
			}
			else {
				aNumOfUsers++;
			}
			PlayerPrefs.SetInt("sHints" + MainUI.mAnalyticsLastStageName, aNumOfUsers);
			break;
		case HintType.ThirdFinger:
			// ThirdFinger plays only if a clip was already loaded for it.
			if(preloadedSound[(int)type]!=-1) {
				clip = GetPreloadSound(type);
			}
			break;
		case HintType.DropThemAll:
			aDropThemAllCount ++;

			// Plays on every second call; the count is reset each time a stage finishes.
			if(aDropThemAllCount > 1) {
				aDropThemAllCount = 0;
				clip = GetPreloadSound(type);
			}
			break;
		case HintType.FiveTries:
			aFiveTriesCount ++;
			// Plays on every fifth call.
			if(aFiveTriesCount > 4) {
				aFiveTriesCount = 0;
				clip = GetPreloadSound(type);
			}
			break;
		case HintType.ReplayComment:
			aReplayCommentCountDown = 0f;
			aReplayCommentCountDownLimit = UnityEngine.Random.Range(200f, 400f);
			clip = GetPreloadSound(type);
			break;
		case HintType.WinCondition:
			// A solved stage clears its attempt count.
			PlayerPrefs.SetInt("sAttempts" + MainUI.mAnalyticsLastStageName, 0);
			clip = GetPreloadSound(type);
			break;
		default:
			clip = GetPreloadSound(type);
			break;
		}
		
		if(clip!=null) {
			SoundPlayer(clip, piority, type);
		}
	}
	
	public void StartWinCondition(bool solved) {
		if(solved) {
			PlaySound(HintType.WinCondition);
		}
		else {
			int aNumOfAttempts = PlayerPrefs.GetInt("sAttempts" + MainUI.mAnalyticsLastStageName, 0);
			// Failed stages raise the count that picks the WinCondition group.
			aNumOfAttempts ++;
			PlayerPrefs.SetInt("sAttempts" + MainUI.mAnalyticsLastStageName, aNumOfAttempts);
		}
	}
	
	public void PlayHintOfALevel(string lvlName) {
		if(waitingSound!=null) StopCoroutine(waitingSound);
		nextSoundPiority = -1;
		if(fadeOut!=null) StopCoroutine(fadeOut);
		source.Stop();
		
		string aStageName = MainUI.mLastStageName;
		// The stage name is swapped so GetSoundOfLevel finds lvlName's entry, then restored
		// afterwards.
		MainUI.mLastStageName = lvlName;
		PreloadSound(HintType.Hints);
		if(preloadedSound[(int)HintType.Hints] != -1) {
			SoundPlayer(hintPairs[preloadedSound[(int)HintType.Hints]].Hint, 1, HintType.Hints);
		}
		MainUI.mLastStageName = aStageName;
	}
	
	
	public void SoundPlayer(AudioClip clip, int piority, HintType type) {
		if(clip != null && piority > nextSoundPiority) {
			Debug.Log("Play Hint Type: " + type + "  Sound Name: " + clip.name);
			// Stopping the waiting coroutine does not stop a clip that is already playing; the new
			// WaitingSound waits for it to end.
			if(waitingSound!=null) StopCoroutine(waitingSound);
			if(fadeOut!=null) StopCoroutine(fadeOut);
			nextSoundPiority = piority;
			waitingSound = WaitingSound(clip, piority, type);
			StartCoroutine(waitingSound);
		}
	}
	
	private IEnumerator WaitingSound(AudioClip clip, int piority, HintType type) {
		float delayBetweenSounds = 0f;
		
		while(source.isPlaying) {
			// The one-second gap is added only if another clip was still playing.
			delayBetweenSounds = 1f; // Make there is a delay between 2 sounds
			yield return null;
		}
		
		// Clips without preloadAudioData are loaded here if their data is not loaded yet.
		if(!clip.preloadAudioData && clip.loadState != AudioDataLoadState.Loaded) {
			clip.LoadAudioData();
		}
		
		while(delayBetweenSounds>0) {
			delayBetweenSounds -= Time.deltaTime;
			yield return null;
		}
		
		source.clip = clip;
		// Restores the stored volume, which FadeOut may have lowered.
		source.volume = volume;
		source.Play();
		
		soundEnd = SoundEnd(clip, type);
		StartCoroutine(soundEnd);
	}
	
	private IEnumerator SoundEnd(AudioClip clip, HintType type) {
		while(source.isPlaying) {
			yield return null;
		}
		
		// Clearing the slot makes the next play of this kind pick a new clip.
		preloadedSound[(int)type] = -1;
		
		nextSoundPiority = -1;
		aVictimStoriesCountDown = 0f;
		aReplayCommentCountDown = 0f;
		
		if(!clip.preloadAudioData) {
			clip.UnloadAudioData();
		}
	}
	
	public void StopAllSounds() {
		if(waitingSound!=null) StopCoroutine(waitingSound);
		
		nextSoundPiority = -1;
		
		if(fadeOut!=null) StopCoroutine(fadeOut);
		fadeOut = FadeOut();
		StartCoroutine(fadeOut);
	}
	private IEnumerator FadeOut(float speed = 1f) {
		while(source.volume>0) {
			// Volume falls by volume times speed per second, so a fade from full takes 1/speed
			// seconds.
			source.volume -= Time.deltaTime * volume * speed;
			yield return null;
		}
		
		source.Stop();
	}
	/// <summary>
	/// Draws indexes until one is absent from list; once every index has been used the list is
	/// cleared, so no index repeats within one pass.
	/// </summary>
	private int NoSameRandomInt(ref List<int> list, ref AudioClip[] clips) {
		while(true) {
			int now = UnityEngine.Random.Range(0, clips.Length);
			if(!list.Contains(now)) {
				list.Add(now);
				if(list.Count >= clips.Length) {
					list.Clear();
				}
				return now;
			}
		}
	}
	private int GetSoundOfLevel(HintType type) {
		string lvlName = MainUI.mLastStageName;
		
		if(type == HintType.ISeeWhatYouSee) {
			for(int i=0; i<hintPairs.Length; i++) {
				if(hintPairs[i].name == lvlName) {
					return i;
				}
			}
		}
		else if(type == HintType.Hints) {
			for(int i=0; i<hintPairs.Length; i++) {
				if(hintPairs[i].name == lvlName) {
					Debug.Log(hintPairs[i].name);
					return i;
				}
			}
		}
		return -1;
	}
	private void FillRandomIntList(ref List<int> list) {
		// Uses Capacity, so the range comes from the list's constructor argument, 10 or 13 here.
		for(int i=0;i<list.Capacity; i++) {
			list.Add(i);
		}
		
		for(int i=0;i<list.Capacity; i++) {
			// Each pass moves a random entry from the front part that has not been moved yet to
			// the end, giving a shuffle.
			int randomPos = UnityEngine.Random.Range(0,list.Capacity - i);
			int temp = list[randomPos];
			list.RemoveAt(randomPos);
			list.Add(temp);
		}
	}
	private int GetRandomIntList(ref List<int> list) {
		int count = list.Count;
		// Takes the last value and reinserts it at position 0 to 2. It moves back one place only
		// when a later insert lands at or before it, so in a ten-entry list at least seven other
		// values come out before it repeats.
		int randomValue = list[count-1];
		list.RemoveAt(count-1);
		list.Insert(UnityEngine.Random.Range(0,3), randomValue);
		
		return randomValue;
	}
}
