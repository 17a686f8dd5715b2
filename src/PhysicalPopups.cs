using UnityEngine;

/// <summary>
/// Show only activates the object, as the base class does.
/// </summary>
public class PhysicalPopups : UIPopups {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public override void Show() {
        base.Show();
    }
}
