/*
 * Turns a card between its front and back faces. It squeezes one face's x scale to zero and then
 * grows the other face to _cardScale, one step per tick. Each click handler sets a spin flag,
 * switches the buttons for the target face and refreshes that face's content; UpdateUiPerTick runs
 * the animation until the flag clears. UpdateUi stores the card, hides the back and starts a turn
 * to the front. The inventory-only buttons depend on _prevSceneUiId, which callers set beforehand.
 */
using UnityEngine;

public class KaizinCardFrontBackFlipper : UiCtrl 
{
	public KaizinCardFullUiCtrl _KaizinCardFullUiCtrl;
	public KaizinCardBackUiCtrl _KaizinCardBackUiCtrl;

	public UnityEngine.GameObject _SupporterBt;
	public UILabel _SupporterBtLb;
	public UnityEngine.GameObject _kaizinInfoBt;
	public UnityEngine.GameObject _kaizinDetailInfoBt;
	public UnityEngine.GameObject _trainingBt;
	public UnityEngine.GameObject _equipPartsBt;
	public UnityEngine.GameObject _cardBack;
	public UnityEngine.GameObject _cardFront;
	public UnityEngine.GameObject _sellBt;
	public UnityEngine.GameObject _lockBt;

	public float _speed = 20f;
	public float _cardScale = 1.25f;

	private bool _firstFlip = true;
	private KaizinCardDataCv _kaizinCardDataCv;

	private bool _isCardSpin;
	private bool _isCardBackSpin;

	public UiId _prevSceneUiId {
		get;
		set;
	}

	//--------------------------------------
	// Public methods
	//--------------------------------------
	public void UpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		// Stored first because ChangeDescLb reads the lock state from it.
		_kaizinCardDataCv = kaizinCardDataCv;
		_cardBack.SetActive(false);

		// InventorySceneUiから開かれたかどうか
		if(_prevSceneUiId != UiId.InventorySceneUi)
		{
			// Outside the inventory these buttons are hidden here, and ChangeDescLb leaves them
			// alone.
			if (_SupporterBt != null)
			{
				_SupporterBt.SetActive(false);
			}

			if (_trainingBt)
			{
				_trainingBt.SetActive(false);
			}

			if (_equipPartsBt)
			{
				_equipPartsBt.SetActive(false);
			}
		}

		KaizinCardDbData kaizinDbData = KaizinCardDbMgr.Instance.
			GetKaizinCardDbData(kaizinCardDataCv._id);
		
		KaizinTypeDataDb kaizinTypeDataDb = KaizinTypeDbMgr.Instance.
			GetKaizinTypeDataDb(kaizinDbData.kaizinType);
		
		// Without type data the button layout is not set here; the front turn below still sets it.
		if (kaizinTypeDataDb != null)
		{
			ChangeDescLb(false);
		}
		
		HandleClickShowFrontBtEvent();
	}
	
	//--------------------------------------
	// MonoBehavier functions
	//--------------------------------------
	protected override void UpdateUiPerTick()
	{
		base.UpdateUiPerTick();

		//表をスケール、裏をスケール量で拡大（opend cardBack）
		if (_isCardSpin)
		{
			// The front-to-back turn is checked first. Each tick takes deltaTime * _speed off the
			// front's width; for example, speed 20 at 60 fps removes about 0.33, so a width of
			// 1.25 closes in four ticks.
			if (_cardFront.transform.localScale.x > 0)
			{
				float F_MinusData = Time.deltaTime * _speed;
				_cardFront.transform.localScale -= new Vector3(F_MinusData, 0, 0);
			}
			//裏をスケール（deals CardBack）
			else if (_cardFront.transform.localScale.x <= 0)
			{
				if (_cardBack.transform.localScale.x < _cardScale)
				{
					//cardを最大まで拡大
					float F_PlusData = Time.deltaTime * _speed;
					//表を非表示
					_cardFront.transform.localScale = new Vector3(0f, 0f, 0f);
					// The front is zeroed on every tick so that an overshoot below zero never
					// shows.
					_cardBack.transform.localScale += new Vector3(F_PlusData, 0f, 0f);
				}
				else
				{
					// Once the back reaches _cardScale, both faces snap to exact sizes, with the
					// front kept closed at width 0.
					_isCardSpin = false;
					_cardFront.transform.localScale = new Vector3(0, _cardScale, 1);
					_cardBack.transform.localScale  = new Vector3(_cardScale, _cardScale, 1);
				}
			}
		}
		else if(_isCardBackSpin)
		{
			//裏をスケール
			if (_cardBack.transform.localScale.x > 0)
			{
				float F_MinusData = Time.deltaTime * _speed;
				_cardBack.transform.localScale -= new Vector3(F_MinusData, 0, 0);
			}
			//表をスケール
			else if (_cardBack.transform.localScale.x <= 0)
			{
				if (_cardFront.transform.localScale.x < _cardScale)
				{
					float F_PlusData = Time.deltaTime * _speed;
					_cardBack.transform.localScale = new Vector3(0f, 0f, 0f);
					_cardFront.transform.localScale += new Vector3(F_PlusData, 0f, 0f);
				}
				else
				{
					// The turn ends with the back closed and the front at full size; the front is
					// refreshed here so the multiplier shows once it is visible.
					_isCardBackSpin = false;
					_cardBack.transform.localScale = new Vector3(0, _cardScale, 1);
					_cardFront.transform.localScale  = new Vector3(_cardScale, _cardScale, 1);

					//乗数を取得する 
					_KaizinCardFullUiCtrl.UpdateUi(); //乗数部にも
				}
			}

			//最初はスケールさせない
			if (_firstFlip)
			{
				// Until the back has been shown once, it is held closed at scale (0, 1, 1) during
				// the front turn.
				_cardBack.transform.localScale = new Vector3(0, 1, 1);
			}
		}
	}
	
	//--------------------------------------
	public void HandleClickShowBackBtEvent()
	{
		// A click during a running front-to-back turn is ignored.
		if (_isCardSpin == false)
		{
			_cardBack.SetActive(true);
			_cardBack.transform.localScale.Scale(new Vector3(0f, 1f, 1f));
			
			ChangeDescLb(true);

			// Clearing _firstFlip lets later front turns animate the back closing.
			_isCardSpin = true;
			_firstFlip = false;

			// The back content is refreshed every time, from the card it last received.
			_KaizinCardBackUiCtrl.UpdateUi();
		}
	}
	
	//--------------------------------------
	public void HandleClickShowFrontBtEvent()
	{
		// Ignored while a back-to-front turn is running; if both flags are set, the front-to-back
		// turn finishes first.
		if (_isCardBackSpin == false)
		{
			_cardFront.transform.localScale.Scale(new Vector3(0f, 1f, 1f));
			
			ChangeDescLb(false);

			_isCardBackSpin = true;

			//乗数を取得する  
			_KaizinCardFullUiCtrl.UpdateUi();
			
		}
	}

	//--------------------------------------
	public void ChangeDescLb(bool isActiveSkillLb)
	{
		// true means the back-face layout: the info button shows on the back, and the detail
		// button shows on the front.
		_kaizinInfoBt.SetActive(isActiveSkillLb);
		_kaizinDetailInfoBt.SetActive(!isActiveSkillLb);

		// Only inventory views change the supporter, training, parts and sell buttons here.
		if(_prevSceneUiId == UiId.InventorySceneUi)
		{
			if (_SupporterBt != null)
			{
				_SupporterBt.SetActive(!isActiveSkillLb);
				string supporterSpName = null;
				
				// The label reads as unequip when the card is already locked as a supporter.
				if(_kaizinCardDataCv._lockType == KaizinCardLockType.Supporter)
				{
					supporterSpName = "unequip_supporter";
				}
				else
				{
					supporterSpName = "supporter";
				}
				
				_SupporterBtLb.text = CapDbMgr.GetCap(supporterSpName);
			}

			if (_trainingBt)
			{
				_trainingBt.SetActive(isActiveSkillLb);
			}

			if (_equipPartsBt)
			{
				_equipPartsBt.SetActive(isActiveSkillLb);
			}

			if (_sellBt)
			{
				// A locked card never shows the sell button; otherwise it shows on the front only.
				if(_kaizinCardDataCv._isLock)
				{
					_sellBt.SetActive(false);
				}
				else
				{
					_sellBt.SetActive(!isActiveSkillLb);
				}
			}
		}
	}
}
