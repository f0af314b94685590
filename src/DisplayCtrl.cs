/*
 * Shows the GameObject for display_time_ seconds after Activate, summing deltaTime in Update and
 * hiding itself through Deactivate once that time is reached. A callback passed to Activate is
 * stored, run by Deactivate after hiding, and then cleared by Reset.
 */
using UnityEngine;

public class DisplayCtrl : MonoBehaviour
{
	bool is_active_;
	public float display_time_;
	float elapsed_time_;
	
	CallbackType handle_deactivate_;
	
	//--------------------------------------------------------------
	void Start()
	{
		// Clearing the callback before Deactivate means the startup hide runs no callback.
		handle_deactivate_ = null;
		Deactivate();
	}
	
	//--------------------------------------------------------------
	void Update()
	{
		if (is_active_)
		{
			elapsed_time_ += Time.deltaTime;
			
			// For example, with display_time_ 2 the object hides on the first frame where the
			// summed deltaTime reaches 2 seconds.
			if (elapsed_time_ >= display_time_)
			{
				Deactivate();
			}
		}
	}
	
	//--------------------------------------------------------------
	public void Activate(string sprite_name, CallbackType handle_deactivate = null)
	{
		gameObject.GetComponent<UISprite>().spriteName = sprite_name;
		Activate(handle_deactivate);
	}
	
	//--------------------------------------------------------------
	public void Activate(CallbackType handle_deactivate = null)
	{
		// A null argument keeps any callback already stored, so a second Activate without one
		// leaves the earlier callback in place.
		if (handle_deactivate != null)
		{
			handle_deactivate_ = handle_deactivate;
		}
		
		NGUITools.SetActive(gameObject, true);
		// Restarting the count means a repeated Activate gives a full display_time_ counted from
		// now.
		elapsed_time_ = 0.0f;
		is_active_ = true;
	}
	
	//--------------------------------------------------------------
	public void Deactivate()
	{
		NGUITools.SetActive(gameObject, false);
		
		if (handle_deactivate_ != null)
		{
			handle_deactivate_();
		}
		
		// Reset runs after the callback, so a stored callback fires at most once per activation.
		Reset();
	}
	
	//--------------------------------------------------------------
	public void Reset()
	{
		elapsed_time_ = 0.0f;
		handle_deactivate_ = null;
	}
}
