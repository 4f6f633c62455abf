/*
 * Records a level session as a compact text log and plays it back frame by frame. While recording,
 * Capture runs each frame: Base, BladeGame and Sfx append state records, RecordInput appends touch
 * records, and the frame is closed with its relative frame number between '$' markers. At game
 * over, StopRecordReal updates progress and best-time prefs, adds the blood values in front,
 * appends an End record and writes the compressed log to the Replays folder. For playback,
 * GameRecorderInit calls ExtractReplay to parse the log into lists, and Replay then feeds those
 * lists back by frame number.
 */
using UnityEngine;
using System.IO;
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// One state entry. Replay picks the receiver by mUID (999 BladeGame, 1000 Sfx, any other value
/// Base), and mState is the payload text exactly as written between S2 separators.
/// </summary>
public class StateRecord
{
	public ushort mUID;
	public String mState;
	
	public StateRecord(ushort aUID, String aState)
	{
		mUID = aUID;
		mState = aState;
	}
}

/// <summary>
/// One touch entry, parsed from the three S3-separated fields of a touch payload.
/// </summary>
public class InputRecord
{
	public int time;
	public bool newInput;
	public int id;
	public float x;
	public float y;
	
	public InputRecord(int atime, String anewInput, int aid, String ax, String ay)
	{
		time = atime;
		
		// "N" marks a touch start. Anything else, including the "End" marker, counts as a move.
		if (anewInput == "N")
		{
			newInput = true;
		}
		else
		{
			newInput = false;
		}
		
		// Removes the offset RecordInput added: a finger id 2 is stored as 1003 and comes back as
		// 2, and the End record's 1001 becomes 0.
		id = aid - 1001;
		
		x = float.Parse(ax, CultureInfo.InvariantCulture);
		y = float.Parse(ay, CultureInfo.InvariantCulture);
	}
}

public class GameRecorder
{
    /// <summary>
    /// Added to the stage name to form the replay file name.
    /// </summary>
    public const string replayVersion = "RF.txt";
	private bool mIsPlayBack;
    /// <summary>
    /// Ids at or above this value are touch entries and ids below it are state UIDs; ExtractReplay
    /// tells the two apart this way.
    /// </summary>
    public const int inputIDPosBase = 1001;
	
	/// <summary>
	/// Frame count at the start; every recorded time is Time.frameCount minus this value.
	/// </summary>
	private int startingTick;
	/// <summary>
	/// Index of the next touch entry to replay in inputRecordList.
	/// </summary>
	private int playbackPos;
	
	private List<InputRecord> inputRecordList;
	private List<StateRecord> stateRecordList;
	private List<int> stateRecordTimeList;
	private int stateRecordTimePos;
    
#region Recording
    /// <summary>
    /// Initial capacity is larger than the 1,000,000-character cap Capture enforces.
    /// </summary>
    private StringBuilder inputRecord = new StringBuilder(string.Empty, 1048576);

    /// <summary>
    /// Play records normally, LastFrame allows one more frame after game over, and Stop ends
    /// recording or playback.
    /// </summary>
    public enum LastFrame
    {
        Play = 0x0,
        LastFrame = 0x1,
        Stop = 0x2
    }
	#endregion
	
	#region GameOver Particulars
	private VectF gameBlood, gameBloodDir;
	/// <summary>
	/// Set through StopRecord before game over; StopRecordReal uses it to choose the End record's
	/// result.
	/// </summary>
	private bool gameLost = true;
	#endregion
	
	#region replayRecEvents
	/// <summary>
	/// Builder length after the last frame was closed; a different length means records were added
	/// this frame and need a closing frame marker.
	/// </summary>
	private int lengthLastFrameInputRecord;
	private bool tooBigRecord;
	/// <summary>
	/// Bytes of the last extracted replay, kept so that a repeat replay can parse them again
	/// without reading the file.
	/// </summary>
	public byte[] replayOrigine;
	bool replayLast;
	private bool gameOver;
	
	/// <summary>
	/// S1 wraps frame numbers, S2 separates an id from its payload, S3 separates the fields in a
	/// touch payload, and SA0 ends each header value.
	/// </summary>
	public const char S1 = '$';
	public const char S2 = '\x0006';
	public const char S3 = '\x0007';
	public const char SA0 = '\x0008';

    private GameRecorder.LastFrame lastFrame;
	#endregion
	
	public GameRecorder()
	{
		
	}
	
	void Start()
	{
		//Create replay databbase folder
		if (!Directory.Exists((Path.Combine(Application.persistentDataPath, "Replays"))))
		{
			Directory.CreateDirectory((Path.Combine(Application.persistentDataPath, "Replays")));
		}
	}

	public bool IsPlayBack()
	{
		return this.mIsPlayBack;
	}

	/// <summary>
	/// repeatReplay makes ExtractReplay reuse replayOrigine instead of loading new bytes.
	/// </summary>
	public void SetPlayBack(bool aOnOff, bool repeatReplay = false)
	{
		this.mIsPlayBack = aOnOff;
		this.replayLast = repeatReplay;
	}

	public void StopReplay()
	{
		MainUI.SP.levelNameFlashIn.transform.parent.parent.gameObject.SetActive(false);
		SetPlayBack(false);
		this.lastFrame = GameRecorder.LastFrame.Stop;
        this.inputRecord = null;
	}
	
	/// <summary>
	/// True once playback rests on the final entry, which is the End record.
	/// </summary>
	public bool IsLastTick()
	{
		if (playbackPos + 1 < inputRecordList.Count)
			return false;
		else
			return true;
	}
	
	/// <summary>
	/// Runs once per frame during recording. The first game-over frame switches to LastFrame, so
	/// one more frame is recorded, and the next game-over frame stops and writes the file.
	/// </summary>
	public void Capture()
	{
		if (IsPlayBack()) return;
		
		if (this.lastFrame != GameRecorder.LastFrame.Stop)
		{
			Base.RecordBase();
			BladeGame.Record();
			Sfx.Record();
			
			if (BladeGame.mBladeGame.mGameOver)
			{
				if (this.lastFrame == GameRecorder.LastFrame.LastFrame)
				{
					this.lastFrame = GameRecorder.LastFrame.Stop;
					gameOver = true;
					this.StopRecordReal(gameLost);
				}
				else
				{
					this.lastFrame = GameRecorder.LastFrame.LastFrame;
				}
			}
			
			// Closes this frame's records with its relative frame number; frames that added
			// nothing get no marker.
			if (lengthLastFrameInputRecord != inputRecord.Length)
			{
				inputRecord.Append(S1).Append(UnityEngine.Time.frameCount - startingTick).Append(S1);
				lengthLastFrameInputRecord = inputRecord.Length;
				// Past 1,000,000 characters recording stops and a warning is shown; StopRecordReal
				// will still run later but will not write a file.
				if (inputRecord.Length > 1000000){
					this.lastFrame = GameRecorder.LastFrame.Stop;
					tooBigRecord = true;
					UnityEngine.Object.Instantiate(MainUI.SP.playbackWaning, MainUI.SP.transform, false);
				}
			}
		}
        else if (tooBigRecord && BladeGame.mBladeGame.mGameOver && !gameOver)
        {
            // Reached after an oversized recording stopped early. At game over, StopRecordReal
            // still updates progress and best time, and gameOver keeps that to a single call.
            gameOver = true;
            this.StopRecordReal(gameLost);
        }

	}

	/// <summary>
	/// Runs once per frame during playback. It first applies every state entry due by now, then the
	/// touch entries for exactly this frame, then handles the End entry.
	/// </summary>
	public void Replay()
	{
		if (this.lastFrame == GameRecorder.LastFrame.Stop) 
            return;
		
		while (true)
		{
			// State entries are applied when their time is at or before the current relative
			// frame, so none is skipped if a frame is missed.
			if (stateRecordTimePos < stateRecordTimeList.Count && 
			    UnityEngine.Time.frameCount - startingTick >= stateRecordTimeList[stateRecordTimePos])
			{
                if (stateRecordList[stateRecordTimePos].mUID == 999)
                {
                    BladeGame.Replay(stateRecordList[stateRecordTimePos]);
                }
                else if (stateRecordList[stateRecordTimePos].mUID == 1000)
                {
                    Sfx.Replay(stateRecordList[stateRecordTimePos]);
                }
                else
                {
                    Base.ReplayBase(stateRecordList[stateRecordTimePos]);
                }
				stateRecordTimePos++;
			}
			else
				break;
		}
        // The End entry was reached on an earlier call but the game is still running, so the
        // recorded result is forced here.
        if (!BladeGame.mBladeGame.mGameOver && lastFrame == GameRecorder.LastFrame.LastFrame)
        {
            // playbackPos rests on the End entry, whose x is 1 for a won run and 0 for a lost one,
            // as StopRecordReal wrote it.
            if(inputRecordList[playbackPos].x == 1)
            {
                BladeGame.mBladeGame.gameOver(false, gameBlood, gameBloodDir);
                Game.StageDone(true);
            }
            else
            {
                BladeGame.mBladeGame.gameOver(true, gameBlood, gameBloodDir);
                Game.StageDone(false);
            }
            Sfx.StopAllReplaySfx();
            SetPlayBack(false);
            lastFrame = GameRecorder.LastFrame.Stop;
        }
		if (lastFrame != GameRecorder.LastFrame.Stop)
		{
			// Applies at most 10 touch entries per frame, and only those whose time equals the
			// current relative frame exactly.
			for (int k = 0; k < 10; k++)
			{
				if (inputRecordList[playbackPos].time == UnityEngine.Time.frameCount - startingTick)
				{
					// The last entry is the End record; it is never fed in as a touch.
					if (playbackPos + 1 != inputRecordList.Count)
					{
						InputData lNewInput;
						if (inputRecordList[playbackPos].newInput)
                        {
							// A new touch takes a free input slot and starts, current and previous
							// positions all at the recorded point; the touch also goes into the
							// new-touch buffer when that buffer has fewer than 10 entries.
							lNewInput = Game.mGame.getFreeInput();
							
							lNewInput.mPollCnt = Game.mGame.mPollCnt;
							lNewInput.mState = TouchEvent.Begin;
							lNewInput.mId = inputRecordList[playbackPos].id;
							
							lNewInput.mIStartPosX = lNewInput.mIPosX = lNewInput.mIPrevPosX = inputRecordList[playbackPos].x;
							lNewInput.mIStartPosY = lNewInput.mIPosY = lNewInput.mIPrevPosY = inputRecordList[playbackPos].y;
							lNewInput.mOX = lNewInput.mIPosX;
							lNewInput.mOY = lNewInput.mIPosY;
							if (Game.mGame.mNewTouch < 10)
							{
								Game.mGame.mNewTouchBuff[Game.mGame.mNewTouch++] = new VectF(lNewInput.mIPosX, lNewInput.mIPosY);
							}
						}
						else
						{
							// A move looks up the existing input by finger id and moves the
							// current position into the previous one before setting the new point.
							lNewInput = Game.mGame.getInput(inputRecordList[playbackPos].id);
							
							lNewInput.mPollCnt = Game.mGame.mPollCnt;
							lNewInput.mState = TouchEvent.Move;
							
							lNewInput.mIPrevPosX = lNewInput.mIPosX;
							lNewInput.mIPrevPosY = lNewInput.mIPosY;
							
							lNewInput.mIPosX = inputRecordList[playbackPos].x;
							lNewInput.mIPosY = inputRecordList[playbackPos].y;
						}
						
						Game.mGame.addFinger(new VectF(lNewInput.mIPosX, lNewInput.mIPosY));
						
						playbackPos++;
					}
					else
					{
						// Reaching End before the game ended switches to LastFrame, so the next
						// call forces the result.
						if (!BladeGame.mBladeGame.mGameOver)
						{
							this.lastFrame = GameRecorder.LastFrame.LastFrame;
						}
						return;
					}
				}
				else
					break;
			}
		}
	}
	
	/// <summary>
	/// Writes, for example, finger 2 starting at (10.5, 3) as "1003", S2, "N", S3, "10.5", S3, "3",
	/// S2. Invariant culture keeps '.' as the decimal point so parsing works the same on every
	/// locale.
	/// </summary>
	public void RecordInput(Vector2 pos, int id, bool newInput = false)
	{
		if (!BladeGame.mBladeGame.mGameOver)
		{
            if (newInput)
            {
                inputRecord.Append(id + inputIDPosBase).Append(S2).Append("N").Append(S3).Append(pos.x.ToString(CultureInfo.InvariantCulture)).Append(S3).Append(pos.y.ToString(CultureInfo.InvariantCulture)).Append(S2);
            }
            else
            {
                inputRecord.Append(id + inputIDPosBase).Append(S2).Append("0").Append(S3).Append(pos.x.ToString(CultureInfo.InvariantCulture)).Append(S3).Append(pos.y.ToString(CultureInfo.InvariantCulture)).Append(S2);
            }
		}
	}
	
	/// <summary>
	/// Same id–payload–S2 layout as touch entries, so ExtractReplay can split both kinds in one
	/// pass; the UID must stay below inputIDPosBase.
	/// </summary>
	public void RecordState(StateRecord state)
	{
        inputRecord.Append((int)state.mUID).Append(S2).Append(state.mState).Append(S2);
	}

	/// <summary>
	/// Resets the playback position and frame state. Recording starts a new log headed by the Sfx
	/// seed and the random seed. Playback parses the chosen replay and returns false if it cannot
	/// be read.
	/// </summary>
	public bool GameRecorderInit()
	{
		playbackPos = 0;
		lastFrame = GameRecorder.LastFrame.Play;
        tooBigRecord = false;

        if (!IsPlayBack())
		{
            gameOver = false;
            startingTick = UnityEngine.Time.frameCount;

            inputRecord = new StringBuilder(string.Empty, 1048576);
            inputRecord.Append(Sfx.GetSeed().ToString()).Append(SA0).Append(Game.mRndSeed).Append(SA0);

			Game.mGame.mGameMode = GameMode.Play;
			lengthLastFrameInputRecord = inputRecord.Length;//resets the length of the recording
        }
        else
        {
			// During playback, relative frame 0 falls on the frame after this call.
			startingTick = UnityEngine.Time.frameCount + 1;
			Game.mGame.mGameMode = GameMode.Replay;
            
            if (ReplayManager.currentReplay != null)
                return ExtractReplay(ReplayManager.currentReplay);
            else
                return ExtractReplay(null);
		}

		return true;
	}

	/// <summary>
	/// Example: with "...End", S3, "1", S3, "0", the character 4 positions past "End" is "1", so
	/// the replay counts as a win.
	/// </summary>
	public static bool IsReplayWin(byte[] replaySource)
	{
		byte[] binstr = Compresser.Decompress(replaySource);
		string crcStr = null;
		if (binstr != null)
		{
			crcStr = Encoding.ASCII.GetString(binstr);
		}
		if (crcStr == null || crcStr == String.Empty)
		{
			return false;
		}
		if(crcStr.Substring(crcStr.IndexOf ("End") + 4,1) == "1")
		{
			return true;
		}

        return false;
    }

	/// <summary>
	/// The source is, in order: the stored bytes for a repeat, the bytes passed in, or the stage's
	/// replay file. The bytes are decompressed, the header is read, and the body is split into
	/// touch and state lists.
	/// </summary>
	private bool ExtractReplay(byte[] replaySource)
	{
        string replayPath = null;
		if(replayLast && replayOrigine != null)
		{
			replaySource = replayOrigine;
		}
		else
		{
            if (replaySource == null)
            {
                replayPath = GetReplayPath(MainUI.mLastStageName);
                replaySource = File.ReadAllBytes(replayPath);
            }
			replayOrigine = replaySource;
		}

		// The chosen replay is consumed here, so a later init falls back to the file unless a new
		// one is set.
		if(ReplayManager.currentReplay != null)
		{
			ReplayManager.currentReplay = null;
		}

		byte[] binstr = Compresser.Decompress(replaySource);
		string crcStr = null;
		if (binstr != null)
		{
			crcStr = Encoding.ASCII.GetString(binstr);
		}
		// Data that cannot be decompressed ends playback and returns to the main menu; the file is
		// deleted only when it was read from disk.
		if (crcStr == null || crcStr == String.Empty)
		{
			UnityEngine.Debug.Log("CRC mismatch");
			if (replayPath != null)
			{
				File.Delete(replayPath);
			}
			this.lastFrame = GameRecorder.LastFrame.Stop;
			SetPlayBack(false);
			MainUI.SP.BackToMainMenu();
			InfoWindow.SP.InfoWriteOutTitle("Replay Corrupted!");
			InfoWindow.SP.InfoWriteOutDesciption("Corrupted replay removed.");
			return false;
		}
		// The header is six SA0-terminated values: blood x and y, blood direction x and y (added
		// by StopRecordReal), then the Sfx seed and the random seed (written by GameRecorderInit).
		String sa0 = crcStr.Substring (0, crcStr.LastIndexOf(SA0));
		String[] seedRndSeed = sa0.Split (SA0);
		gameBlood = new VectF(float.Parse(seedRndSeed [0], CultureInfo.InvariantCulture), float.Parse (seedRndSeed [1], CultureInfo.InvariantCulture));
		gameBloodDir = new VectF(float.Parse(seedRndSeed [2], CultureInfo.InvariantCulture), float.Parse (seedRndSeed [3], CultureInfo.InvariantCulture));
		Sfx.SetSeed(int.Parse(seedRndSeed[4]));
		Game.mRndSeed = int.Parse (seedRndSeed [5]);
		crcStr = crcStr.Remove(0, crcStr.LastIndexOf(SA0) + 1);
		// Removes the outer markers so the body splits into alternating records and frame numbers.
		crcStr = crcStr.Trim(new char[] { S1, S2, S3 });
		inputRecordList = new List<InputRecord>();
		stateRecordList = new List<StateRecord>();
		stateRecordTimeList = new List<int>();
		stateRecordTimePos = 0;
		
		UnityEngine.Debug.Log(crcStr);
		
		char[] S1S = {S1};
		char[] S2S = {S2};
		char[] S3S = {S3};
		
		// Even indices hold one frame's records and odd indices hold that frame's number. An empty
		// segment appears where two S1 markers meet and is skipped together with its number.
		string[] inputRecordStrings = crcStr.Split(S1S);
		for (int i = 0; i < inputRecordStrings.Length; i += 2)
		{
			if (inputRecordStrings[i] != string.Empty)
			{
				int time = int.Parse(inputRecordStrings[i + 1]);
				
				// Splitting a frame's records on S2 gives id and payload pairs.
				string[] inputThisTick = ((inputRecordStrings[i].Trim(S2S)).Split(S2));
				for (int j = 0; j < inputThisTick.Length; j += 2)
				{
					int id = int.Parse(inputThisTick[j]);
					
                    if (id >= inputIDPosBase)
                    {
						// A touch payload splits into flag, x and y; the End record gives "End",
						// the result digit and "0".
						string[] posvalues = (inputThisTick [j + 1].Trim(S3S)).Split (S3);
						for(int k = 0; k < posvalues.Length; k += 3)
						{
                            inputRecordList.Add(new InputRecord(time, posvalues[k], id, posvalues[k + 1], posvalues[k + 2]));
						}
						
					}
					else
					{
						stateRecordList.Add(new StateRecord((ushort)id, inputThisTick[j + 1]));
						stateRecordTimeList.Add(time);
					}
				}
			}
		}
        return true;
	}
	
	/// <summary>
	/// Only stores the result and blood values for StopRecordReal; a null vector becomes (0, 0).
	/// </summary>
	public void StopRecord(bool lost, VectF blood, VectF bloodDir)
	{
		gameLost = lost;
		
		if (blood == null)
			gameBlood = new VectF(0, 0);
		else
			gameBlood = blood;
		
		if(bloodDir == null)
			gameBloodDir = new VectF(0,0);
		else
			gameBloodDir = bloodDir;
	}

    /// <summary>
    /// Runs only for live recordings; in playback it just ends playback.
    /// </summary>
    private void StopRecordReal(bool lost)
    {
        if (!IsPlayBack())
        {
            float playedSec = Game.mGame.mPlayedSec;
            if (!lost)
            {
                // A best time already exists, so it is replaced only by a faster one. Otherwise
                // this is the first clear, so pack progress goes up by one and the time is stored.
                if (PlayerPrefs.HasKey("RTime" + MainUI.mLastStageName))
                {
                    float last = PlayerPrefs.GetFloat("RTime" + MainUI.mLastStageName);
                    if (playedSec < last)
                        PlayerPrefs.SetFloat("RTime" + MainUI.mLastStageName, playedSec);
                }
                else
                {
                    // Clears in the "DC" pack count toward the pack that owns the level, when one
                    // is found.
                    if (Game.mActualPackId == "DC")
                    {
                        string lPackId = Game.mGame.mPackMan.GetPackIDForLevel(MainUI.mLastStageName);
                        if (lPackId != null)
                        {
                            PlayerPrefs.SetInt("PackProgress" + lPackId, PlayerPrefs.GetInt("PackProgress" + lPackId) + 1);
                        }
                    }
                    else
                    {
                        PlayerPrefs.SetInt("PackProgress" + Game.mActualPackId, PlayerPrefs.GetInt("PackProgress" + Game.mActualPackId) + 1);
                    }
                    PlayerPrefs.SetFloat("RTime" + MainUI.mLastStageName, playedSec);
                    if (PlayerPrefs.GetInt("RatedApp") == 0)
                    {
                        int progress = PlayerPrefs.GetInt("PackProgressFP");
                        int rate = PlayerPrefs.GetInt("RateApp");
                        // The rating prompt appears when FP progress exceeds (RateApp + 1) × 20:
                        // at 0 it shows at 21, then RateApp becomes 1 and the next prompt waits
                        // for 41.
                        if (progress > (rate + 1) * 20)
                        {
                            MainUI.SP.RateApp();
                            PlayerPrefs.SetInt("RateApp", (rate + 1));
                        }
                    }
                }
            }

            // Progress and best time are kept, but an oversized log is not written.
            if (tooBigRecord)
            {
                return;
            }
            // Placed in front of the seeds already at the start of the builder, giving the
            // six-value header that ExtractReplay reads.
            string inputDataPre = "" + gameBlood.mX.ToString(CultureInfo.InvariantCulture) + SA0 + gameBlood.mY.ToString(CultureInfo.InvariantCulture) + SA0 + gameBloodDir.mX.ToString(CultureInfo.InvariantCulture) + SA0 + gameBloodDir.mY.ToString(CultureInfo.InvariantCulture) + SA0;
            inputRecord.Insert(0, inputDataPre);

            int frames = UnityEngine.Time.frameCount - startingTick + 1;
            if (lost)
            {
                // The marker pair closes any records this frame had already added; the End record
                // that follows carries the result as its x field, and IsReplayWin and Replay read
                // that field.
                inputRecord.Append(S1).Append(frames).Append(S1).Append(inputIDPosBase).Append(S2).Append("End").Append(S3).Append("0").Append(S3).Append("0");
            }
            else
            {
                inputRecord.Append(S1).Append(frames).Append(S1).Append(inputIDPosBase).Append(S2).Append("End").Append(S3).Append("1").Append(S3).Append("0");
            }
            inputRecord.Append(S1).Append(UnityEngine.Time.frameCount - startingTick).Append(S1);

            PlayerPrefs.SetInt("ReplayUploaded" + MainUI.mLastStageName, 0);
            PlayerPrefs.SetFloat("ReplayTime" + MainUI.mLastStageName, playedSec);

            String recordText = inputRecord.ToString();
            byte[] bytes = Encoding.ASCII.GetBytes(recordText);
            float startTime = Time.realtimeSinceStartup;
            byte[] compressed = Compresser.Compress(bytes);
            Debug.Log("compression time: " + (Time.realtimeSinceStartup - startTime));

            string path = GetReplayPath(MainUI.mLastStageName);
            Debug.Log("Replay saved to: " + path);
            // Overwrites any earlier replay for the same stage.
            File.WriteAllBytes(path, compressed);
        }
        else
        {
            this.SetPlayBack(false);
        }
    }

    /// <summary>
    /// Creates the Replays folder if needed, so the returned path can be written to.
    /// </summary>
    public static string GetReplayPath(string replayName)
    {
        if (!Directory.Exists((Path.Combine(Application.persistentDataPath, "Replays"))))
        {
            Directory.CreateDirectory((Path.Combine(Application.persistentDataPath, "Replays")));
        }
        return Path.Combine(Path.Combine(Application.persistentDataPath, "Replays"), replayName + replayVersion);
    }
}
