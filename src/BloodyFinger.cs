// The cut finger's effect after a lost level: runs from Init until Stop or Kill.
public class BloodyFinger
{
	public bool mActive ;
	public float mTime ;

	public void Init()
	{
		mActive = true ;
		mTime = 0 ;
	}

	public void Process()
	{
		if (mActive) {
			mTime += Game.DT ;
		}
	}

	public void Stop()
	{
		mActive = false ;
	}

	public void Kill()
	{
		Stop();
		mTime = 0 ;
	}
}
