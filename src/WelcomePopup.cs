using UnityEngine;

public class WelcomePopup : UIPopups {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public override void Show() {
        base.Show();
    }

    public virtual void ClickClose() {
        // The popup is closed first, and then guide event 0 is tried.
        base.ClickClose();
        if (GuideController.StartGuideEvent(0))
            return;
    }
}
