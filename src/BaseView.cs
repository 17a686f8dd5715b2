/*
 * Base class for UI panels. Init caches the transform and then runs the two registration hooks.
 * Show and Hide switch the object on or off and keep IsShow in step with it.
 */
using UnityEngine;

public class BaseView : MonoBehaviour {
	public Transform m_trans;
	private bool m_isShow = false;
	public bool IsShow{
		get{ 
			return m_isShow; 
		}
	}

	public virtual void Init(){
		m_trans = this.transform;
		RegistorNetWorkCallBack ();
		RegistorLocalListener ();
	}

	public virtual void Show(){
		if (m_trans != null) {
			m_trans.gameObject.SetActive (true);
		}
		m_isShow = true;
	}

	public virtual void Hide(){
		if (m_trans != null) {
			m_trans.gameObject.SetActive (false);
		}
		m_isShow = false;
	}

	public virtual void RegistorNetWorkCallBack(){
	}

	public virtual void RegistorLocalListener(){
		// Subscribes RefreshDabaojian through EventMgr. Subclasses that override this method take
		// over the subscription.
		EventMgr.Instance.AddListener<Dabaojian>(RefreshDabaojian);
	}

	public virtual void RefreshDabaojian(Dabaojian dd){
		
	}
}
