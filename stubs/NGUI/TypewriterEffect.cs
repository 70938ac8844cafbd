// Small working replacement for NGUI's TypewriterEffect, written from the scripts that use it
// (TraningControoler, SrchControoler, UnitDetealWindow: Finish, set label.text, ResetToBeginning).
// It shows its UILabel's full text a few characters at a time (charsPerSecond, scaled time), keeping a
// colour tag such as [ffcc00] or [-] whole. The full text is what the label held when typing (re)started,
// or whatever a script wrote into label.text since; Finish shows all of it at once.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;

	UILabel mLabel;
	string mFullText = "";
	string mShown;			// what this effect last wrote into the label
	float mOffset;
	bool mReset = true;

	void OnEnable()
	{
		mReset = true;
	}

	public void ResetToBeginning()
	{
		mReset = true;
	}

	public void Finish()
	{
		if (!TakeText()) return;
		mReset = false;
		mOffset = mFullText.Length;
		Show(mFullText);
	}

	// True when there is a label; picks up text a script wrote into it since this effect last did.
	bool TakeText()
	{
		if (mLabel == null) mLabel = GetComponent<UILabel>();
		if (mLabel == null) return false;
		string now = mLabel.text ?? "";
		if (mShown == null || now != mShown)
		{
			bool wasDone = mOffset >= mFullText.Length;
			mFullText = now;
			if (wasDone) mOffset = now.Length;
		}
		return true;
	}

	void Update()
	{
		if (!TakeText()) return;
		if (mReset)
		{
			mReset = false;
			mOffset = 0f;
		}
		else if (mOffset >= mFullText.Length)
		{
			return;
		}
		else
		{
			mOffset += charsPerSecond * Time.deltaTime;
		}
		int n = mOffset >= mFullText.Length ? mFullText.Length : (int)mOffset;
		// A colour tag is shown whole or not at all.
		int open = mFullText.LastIndexOf('[', n > 0 ? n - 1 : 0);
		if (n > 0 && open >= 0 && mFullText.IndexOf(']', open) >= n) n = mFullText.IndexOf(']', open) + 1;
		Show(mFullText.Substring(0, n));
	}

	void Show(string s)
	{
		mShown = s;
		mLabel.text = s;
	}
}
