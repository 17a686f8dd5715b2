using UnityEngine;

/// <summary>
/// Base for queued popups. Showing and hiding only toggle the GameObject.
/// </summary>
public class UIPopups : MonoBehaviour {

    [HideInInspector]
    public string popupName;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public virtual void Init() { }

    public virtual void Show() {
        gameObject.SetActive(true);
    }

    public virtual void Hide() {
        gameObject.SetActive(false);
    }

    public virtual void ClickClose() {
        // Closes the popup at the head of the queue, which is the one on screen.
        PopupController.Instance.ClosePopup();
    }
}
