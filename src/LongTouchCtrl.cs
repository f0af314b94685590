/*
 * Tells a tap from a long press on one widget: OnPress starts or stops a timer, Update advances it
 * each frame, OnDrag marks movement, and OnClick fires the click callback only when the press did
 * not become a long press. Init must supply both callbacks before any input arrives.
 */
using System;

using UnityEngine;

public class LongTouchCtrl
{
    #region Private Variables

    private CallbackType _clickCb;
    private CallbackType _longPressCb;

    private bool _isPressed = false;
    private float _elapsedTimeFromPressed = 0;
    private bool _isLongPress = false;

    private bool _isMoved = false;
    private Vector2 _pressedDelta;

    #endregion Private Variables

    #region Life Cycle

    public void Update()
    {
        if (_isPressed)
        {
            _elapsedTimeFromPressed += Time.deltaTime;

            // The long press fires once per press: a new press clears the timer, and _isLongPress
            // stays set through release, so the OnClick that follows is skipped.
            if (!_isMoved && _elapsedTimeFromPressed >= ClientViewConst._data.LongTouchSec)
            {
                _isPressed = false;
                _isLongPress = true;
                _elapsedTimeFromPressed = 0;

                _longPressCb();
            }
        }
    }

    #endregion Life Cycle

    #region Public Methods

    public void Init(CallbackType clickCb, CallbackType longPressCb)
    {
        _clickCb = clickCb;
        _longPressCb = longPressCb;
    }

    public void OnClick()
    {
        if (!_isLongPress)
        {
            _clickCb();
        }
    }

    public void OnPress(bool isPressed)
    {
        _isMoved = false;
        _isPressed = isPressed;

        _pressedDelta = UICamera.currentTouch.totalDelta;

        if (_isPressed)
        {
            _isLongPress = false;
        }

        _elapsedTimeFromPressed = 0;
    }

    public void OnDrag(Vector2 delta)
    {
        // Any change in the absolute drag totals since the press, on either axis, counts as
        // movement and blocks the long press for this press.
        var deltaX = Math.Abs(_pressedDelta.x) - Math.Abs(delta.x);
        var deltaY = Math.Abs(_pressedDelta.y) - Math.Abs(delta.y);

        if (deltaX != 0 || deltaY != 0)
        {
            _isMoved = true;
        }
    }
    #endregion Public Methods
}
