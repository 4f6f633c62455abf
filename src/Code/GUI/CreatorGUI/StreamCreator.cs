/*
 * Writes a stage description as a comma-separated text file under the project's Resources/stages
 * folder, one record per line, which StageBank.AddStage later reads back. A single lazily created
 * instance holds the open writer and a running checksum. Calls must come in order:
 * OpenCreatorStream first, then any Add methods, then CloseCreatorStream, which appends the
 * checksum as the last line. Every line goes through AddLine, which folds it into the checksum
 * with CRC.GetCRC before writing it, so the file matches what StageBank.CheckCRC recomputes. Add
 * calls made while no stream is open are dropped without a message.
 */
using UnityEngine;
using System;
using System.IO; 


public class StreamCreator {


	/// <summary>
	/// Shared instance, created on first use by CheckInstance; every static method works through
	/// it.
	/// </summary>
	private static StreamCreator mInstance = null;

	private StreamWriter mWriter;

	/// <summary>
	/// Running checksum over every line written since the stream was opened; it is reset on open
	/// and written out on close.
	/// </summary>
	private int          mSeed;


	public StreamCreator() {

	}



	private static void CheckInstance() {
		if (mInstance == null) {
			mInstance = new StreamCreator();
		}
	}



	//-------------------------
	// Public (static) methods
	//-------------------------
	public static void OpenCreatorStream(StageCreator aCreator) {
		CheckInstance();
		// The path is Application.dataPath + "/Resources/stages/<name>.txt"; StreamWriter creates
		// the file or overwrites an existing one.
		mInstance.mWriter = new StreamWriter(Application.dataPath + "/Resources/stages/" + aCreator.getName() + ".txt");
		// StageBank.CheckCRC starts from the same value, so the writer and the reader fold the
		// same lines from the same origin.
		mInstance.mSeed   = 2091904060;
		// The header lines are written straight after opening, so Name, Hint and Difficulty are
		// the first three records of each file.
		AddGeneralData(aCreator);
	}
	
	public static void CloseCreatorStream() {
		if (IsStreamOpen()) {
			// WriteLine ends the checksum with a newline, so when the reader splits on '\n' the
			// checksum is the second-to-last element, followed by an empty one.
			mInstance.mWriter.WriteLine(mInstance.mSeed);
			mInstance.mWriter.Close();
			// A null writer makes IsStreamOpen return false, so later Add calls do nothing until
			// the next open.
			mInstance.mWriter = null;
		}
	}

	private static void AddLine(string aLine) {
		if (IsStreamOpen()) {
			// The checksum covers only the line text, not the newline that WriteLine adds; the
			// reader strips a trailing control character so that both sides match.
			mInstance.mSeed = CRC.GetCRC(mInstance.mSeed, aLine.ToCharArray(), 0, aLine.Length);
			mInstance.mWriter.WriteLine(aLine);
		}
	}

	/// <summary>
	/// The round-trip ("R") format in the invariant culture always uses '.' as the decimal point,
	/// so it never clashes with the ',' field separator, and float.Parse restores the same value.
	/// </summary>
	private static string F(float aValue) {
		return aValue.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
	}


	private static bool IsStreamOpen() {
		if ((mInstance != null) && (mInstance.mWriter != null)) {
			return true;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// A comma inside free text would split the field when read back, so it is stored as '^';
	/// AddStage turns it back into ','. Example: "Up, then left" is stored as "Up^ then left".
	/// </summary>
	private static string ReplaceComas(string aLine) {
		return aLine.Replace(',', '^');
	}

	private static void AddGeneralData (StageCreator aCreator) {
		AddLine("Name," + ReplaceComas(aCreator.getDispName()));
		AddLine("Hint," + ReplaceComas(aCreator.getHint()));
		AddLine("Difficulty," + aCreator.getDifficulty());
	}

	public static void AddFinalButton(                  ushort          aId,
															ExecuteLayer    aExecuteLayer,
	                                                        RenderLayer     aRenderLayer,
	                                                        VectF           aPos ) {
		// Six fields including the tag, the exact length AddStage requires for FinalButton; enum
		// values are written as integers.
		AddLine("FinalButton," + aId + "," + (int)aExecuteLayer + "," + (int)aRenderLayer + "," + F(aPos.mX) + "," + F(aPos.mY));
	}
	
	public static void AddStageTimer(                    ushort          aId,
															ExecuteLayer    aExecuteLayer,
	                                                         RenderLayer     aRenderLayer     ) {
		// Four fields; AddStage rejects a StageTimer line of any other length.
		AddLine("StageTimer," + aId + "," + (int)aExecuteLayer + "," + (int)aRenderLayer);
	}
	
	public static void AddStageCounter(                  ushort          aId,
															 ExecuteLayer    aExecuteLayer,
	                                                         RenderLayer     aRenderLayer     ) {
		// Four fields, matching the length AddStage checks for StageCounter.
		AddLine("StageCounter," + aId + "," + (int)aExecuteLayer + "," + (int)aRenderLayer);
	}

	/// <summary>
	/// aTable is read as aNum rows of six ints, so it must hold at least aNum*6 entries. Example:
	/// aNum 2 writes "RouteTable,2", then one row from indexes 0..5 and one from 6..11.
	/// </summary>
	public static void AddRuleTableL (int aNum, int[] aTable) {
		AddLine("RouteTable," + aNum);
		for (int i = 0; i < aNum; i++) {
			// Rows are written without a tag; the reader recognises them only by the count given
			// on the preceding RouteTable line.
			string lRow = aTable[i * 6].ToString();
			for (int j = 1; j < 6; j++) {
				lRow += "," + aTable[i * 6 + j];
			}
			AddLine(lRow);
		}
	}
	
	public static void AddBlade(                          int             aUnicId,
															BladeType       aType,
	                                                        BladeDesc       aDesc ) {
		// Nineteen fields including the tag, in the exact index order AddStage reads them;
		// booleans are written as 1 or 0.
		AddLine("Blade," + aUnicId + "," + (int)aType + "," + F(aDesc.mScale) + "," + F(aDesc.mPos0.mX) + "," + F(aDesc.mPos0.mY) + "," + F(aDesc.mPos1.mX) + "," + F(aDesc.mPos1.mY)
		        + "," + F(aDesc.mRot0) + "," + F(aDesc.mRot1) + "," + (int)aDesc.mLayer + "," + F(aDesc.mLockTime) + "," + F(aDesc.mMoveBackTime) + "," + (aDesc.mFlip ? 1 : 0)
		        + "," + (aDesc.mSilent ? 1 : 0) + "," + (aDesc.mAuto ? 1 : 0) + "," + F(aDesc.mJustRot) + "," + (aDesc.mUntouchable ? 1 : 0) + "," + F(aDesc.mLocked));
	}

}
