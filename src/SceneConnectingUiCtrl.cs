/*
 * Scene loading indicator that spins an image while active. Its Deactivate does nothing when
 * testCheck is set, and otherwise acts only if the view is active.
 */
using UnityEngine;

public class SceneConnectingUiCtrl : UiCtrl {

	public bool testCheck = false;
	public GameObject	_binggulTx;
	public float _speed = 1;
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_SceneConnectingUi);
	}
	
	protected override void UpdateUiPerTick() {
		base.UpdateUiPerTick();
		// Rotate takes degrees, so _speed is degrees per second around the forward axis.
		_binggulTx.transform.Rotate(Vector3.forward, _speed * Time.deltaTime);
	}

	public void ActivateAndUpdateUi() {
		Activate();
	}

	public override void Deactivate() {
		if (testCheck == true) {
			return;
		}
		
		if (IsActive()) {
			base.Deactivate();
		}
	}

	public override void Reset() {
		base.Reset();
	}
	
	protected override void InitForTest() {
		Init();
		
		ActivateAndUpdateUi();
	}
	
}
