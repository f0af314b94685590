/*
 * Builds the monthly attendance stamp panel from the calendar in DailyStampUiData. UpdateUi turns
 * the calendar's rewards into a list and loads one thumbnail per reward. It hides each thumbnail's
 * stamp, icon and border, then numbers the slots from 1, shows each reward icon and stamps the
 * first attendCnt slots. A sound effect is loaded on each update and unloaded in Deactivate. The
 * close button goes through the owning achievement pop-up so that the pop-up's end callback runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DailyStampUiCtrl : UiCtrl
{
	public AchievementUiCtrl _achivementUiCtrl;
	public UILabel _acquiredStampCountLb;
	public PrefabLoader _stampThumbPrefabLoader;
	public UITexture _bannerTx;
	
	private List<DailyStampThumbUiCtrl> _thumbUiList;
	private SfxContainer _sfxContainer;

	//---------------------------------------------------------------------------
	#region
	
	public override void Activate()
	{
		base.Activate();
	}
	
	#endregion// Action

	//---------------------------------------------------------------------------
	#region	UpdateUi

	public void UpdateUi( DailyStampUiData uiData )
	{
		// アチーブメントデータから今月のスタンプ情報取得
		List<DailyRewardInfo> dailyReward = new List<DailyRewardInfo>();
		// With no rewards the list stays empty, so the thumbnail count requested below is zero.
		if( uiData._attendCalendar.rewards != null )
		{
			foreach( Entity.RewardQuantity stamp in uiData._attendCalendar.rewards )
			{
				dailyReward.Add( new DailyRewardInfo( stamp.type, stamp.id ) );
			}
		}
		
		// スタンプレイアウトのスロットをロードするプレハブを指定数分用意
		List<GameObject> stampThumbList = new List<GameObject>();
		// One thumbnail is requested per reward so that the layout loop can read dailyReward at
		// the same index as the thumbnail.
		_stampThumbPrefabLoader.GetGoList( dailyReward.Count, stampThumbList, null );

		// スタンプ演出用の効果音をロード
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId( "show_parts_card" );
		// The container is kept in a field so that Deactivate can unload it.
		_sfxContainer.SetGameObjectSlot( "GET_01", gameObject );
		
		// ロードしたゲームオブジェクトからDailyStampThumbUiCtrlスクリプトを取得
		// 今月のスタンプ受け取り済みこ表示部分を非表示にして、配列へ格納しておく
		_thumbUiList = new List<DailyStampThumbUiCtrl>();
		foreach( GameObject thumbObject in stampThumbList )
		{
			DailyStampThumbUiCtrl thumbUiCtrl = thumbObject.GetComponent<DailyStampThumbUiCtrl>();
			// Every part starts hidden, and the layout loop re-enables only the parts that a given
			// day needs.
			thumbUiCtrl._stampSp.enabled = false;
			thumbUiCtrl._rewardIconTx.enabled = false;
			thumbUiCtrl._iconBorderSp.enabled = false;
			thumbUiCtrl.transform.localScale = new Vector3( 1f, 1f, 1f );
			_thumbUiList.Add( thumbUiCtrl );
		}
		
		// 今月何回目の来訪かを取得
		int attendCnt = uiData._attendCalendar.attendCnt;
		
		// 受け取り済みスタンプの数を表示
		_acquiredStampCountLb.text = attendCnt.ToString();

		// スタンプレイアウトへ反映させる
		for( int i = 0; i < _thumbUiList.Count; i++ )
		{
			DailyStampThumbUiCtrl dailyStampThumb = _thumbUiList[ i ];
			
			// Day labels start at 1: slot 0 reads "1".
			dailyStampThumb._dayLb.text = (i + 1).ToString();
			
			DailyRewardInfo rewardInfo = dailyReward[ i ];
			if( rewardInfo != null )
			{
				dailyStampThumb._rewardIconTx.enabled = true;

				string filename = string.Empty;
				// Only the returned path is used; the file name from the out parameter is ignored.
				string path = ClientViewFunc.GetRewardIconPath( rewardInfo._rewardType, rewardInfo._rewardId, out filename );
				SpriteLoader.LoadSprite( dailyStampThumb._rewardIconTx, path );
				
				dailyStampThumb._iconBorderSp.enabled = true;
			}
			
			// Stamps fill from the first slot regardless of calendar dates: with attendCnt 3,
			// slots 0 to 2 (days 1 to 3) are stamped and the rest stay blank.
			if( i < attendCnt )
			{
				dailyStampThumb._stampSp.enabled = true;
			}
		}

		// バナー
		SpriteLoader.LoadSprite( _bannerTx, ResourcesDbMgr.GetPath( "img_daily_login_banner" ) );
	}
	
	#endregion// UpdateUi
	
	//---------------------------------------------------------------------------
	#region	Action

	public void HandleCloseBt()
	{
		// Closing goes through the achievement pop-up, whose Deactivate shuts this panel and runs
		// the end callback.
		_achivementUiCtrl.Deactivate();
	}

	public override void Deactivate()
	{
		// Stays null until UpdateUi has loaded the sound.
		if( _sfxContainer != null )
		{
			SfxManager.instance.UnloadSfx( _sfxContainer );
		}
		base.Deactivate();
	}

	#endregion// Action

	/// <summary>
	/// ごほうび内容のデータ
	/// </summary>
	public class DailyRewardInfo
	{
		/// <summary>
		/// Holds the reward type and id of one day's slot, copied in order from the calendar's
		/// reward entries.
		/// </summary>
		public int _rewardType;
		public int _rewardId;
		
		public DailyRewardInfo( int rewardType, int rewardId )
		{
			_rewardType	= rewardType;
			_rewardId	= rewardId;
		}
	}
}
