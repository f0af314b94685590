/*
 * Shows a rotating connecting indicator with reference counting. Each ActivateAndUpdateUi call
 * increments a counter. Each Deactivate call decrements it, clamped at zero. The indicator only
 * hides when the count reaches zero. For example, two activations followed by one deactivation
 * keep it visible.
 */
using UnityEngine;

public class ConnectingUiCtrl : UiCtrl
{
    public GameObject _binggulTx;

    int _activateCount;
    public float _speed = 1f;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_ConnectingUi);
    }

    protected override void UpdateUiPerTick()
    {
        base.UpdateUiPerTick();
        // Rotate takes degrees, so _speed is degrees per second around the forward axis.
        _binggulTx.transform.Rotate(Vector3.forward, _speed * Time.deltaTime);
    }
    
    public void ActivateAndUpdateUi()
    {
        _activateCount++;
        
        base.Activate();

        Vector3 newPos = transform.localPosition;
        // Only the z component changes; x and y are kept from the current local position.
        newPos.z = -1000f;
        transform.localPosition = new Vector3(newPos.x, newPos.y, newPos.z);
    }
    
    public override void Deactivate()
	{
        _activateCount--;
        if (_activateCount < 0)
        {
            _activateCount = 0;
        }

        if (_activateCount == 0)
        {
            base.Deactivate();
        }
    }

    public override void Reset()
    {
        base.Reset();
        // Reset clears the count so the next single Deactivate after activation hides the
        // indicator.
        _activateCount = 0;
    }

    protected override void InitForTest()
    {
        Init(null);
        ActivateAndUpdateUi();
    }

}
