/*
 * Implements a slide-out info panel. Each click flips its state between IN and OUT and plays the
 * TweenPosition forward or back. It also turns the show sprite to face the direction it will slide
 * next.
 */
using UnityEngine;

public class LayerInfo : MonoBehaviour
{
	[SerializeField]
	public UISprite show;

	[HideInInspector]
	private INFOSTATUS infostatus = INFOSTATUS.IN;

	/// <summary>
	/// These are local positions. IN is the tucked-in end, 400 units left of OUT.
	/// </summary>
	private Vector3 inPosition = new Vector3 (-781, 619, 0);
	private Vector3 outPosition = new Vector3 (-381, 619, 0);


	private void Start ()
	{
		// The tween slides between the two places this panel names.
		TweenPosition tween = this.gameObject.GetComponent<TweenPosition> ();
		tween.from = inPosition;
		tween.to = outPosition;
		// The tween is disabled here so it does not run on load; only OnClick starts it.
		tween.enabled = false;
	}

	private void Update ()
	{
		
	}

	public void TweenLeft ()
	{
		TweenPosition needTween = this.gameObject.GetComponent<TweenPosition> ();
		if (needTween != null) {
			// Playing in reverse runs the tween from outPosition back to inPosition.
			needTween.Play (false);

			// A half turn about y: the quaternion (0, 1, 0, 0).
			this.show.transform.localRotation = new Quaternion (show.transform.localRotation.x, 1, show.transform.localRotation.z, 0);
		}
	}

	public void TweenRight ()
	{
		TweenPosition needTween = this.gameObject.GetComponent<TweenPosition> ();
		if (needTween != null) {
			needTween.Play (true);
			// With x and z at zero this gives the rotation (0, 0, 0, 1), which undoes the half
			// turn set by TweenLeft.
			this.show.transform.localRotation = new Quaternion (show.transform.localRotation.x, 0, show.transform.localRotation.z, 1);
		}
	}

	public void OnClick ()
	{
		// NONE matches neither branch, so in that state a click does nothing.
		if (infostatus == INFOSTATUS.IN) {
			this.infostatus = INFOSTATUS.OUT;
			TweenRight ();
		} else if (infostatus == INFOSTATUS.OUT) {
			this.infostatus = INFOSTATUS.IN;
			TweenLeft ();
		}
	}

	//  LayerInfo 状态标示
	public enum INFOSTATUS
	{
		NONE = 0,
		IN = 1,//伸入的
		OUT = 2,//伸出的
	}
}
