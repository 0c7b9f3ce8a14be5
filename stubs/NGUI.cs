// Stand-in for the NGUI widgets and tweens that the menu and loading screen use: a small working
// replacement with only the members that src/ calls.
using AnimationOrTween;
using UnityEngine;

public class UILabel : Behaviour {
	public string text = "";
}

public class UISprite : Behaviour {
	float fill = 1;

	// The fraction of the sprite shown, kept within 0 to 1.
	public float fillAmount {
		get { return fill; }
		set { fill = Mathf.Clamp(value, 0, 1); }
	}
}

public class UIPanel : Behaviour {
	public float alpha = 1;
}

/// <summary>
/// While enabled, each frame moves from its start toward its end over duration seconds when played
/// forward, or back when played in reverse; a tween left enabled in the scene plays forward.
/// </summary>
public abstract class UITweener : MonoBehaviour {
	public float duration = 1;
	Direction direction = Direction.Forward;
	float factor;

	public void PlayForward () {
		direction = Direction.Forward;
		enabled = true;
	}

	public void PlayReverse () {
		direction = Direction.Reverse;
		enabled = true;
	}

	void Update () {
		factor = Mathf.Clamp(factor + (int)direction * Time.deltaTime / duration, 0, 1);
		Sample(factor);
	}

	protected abstract void Sample (float factor);
}

public class TweenAlpha : UITweener {
	public float from = 0;
	public float to = 1;

	protected override void Sample (float factor) {
		GetComponent<UIPanel>().alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Sample (float factor) {
		transform.position = from + (to - from) * factor;
	}
}
