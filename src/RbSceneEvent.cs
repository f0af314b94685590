/*
 * A component that describes one scene event, holding its command list, speakers, trigger
 * conditions, links to the events before and after it, and translation texts. GetTranslationFile
 * and SetTranslationFile read and write the slot in rbSceneEventText chosen by language and by
 * leaderKaizinType. When asset bundles are in use, the read may reload the asset by name through
 * RbResources. GetDialogueCount counts the DIALOGUE commands in commandList. Clone makes new
 * lists, command objects and speaker objects, while the condition objects and linked events are
 * shared with the source.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/*=================================================================================================
	クラス:	RbSceneEvent
	概要:	シーンイベントクラス
=================================================================================================*/
public class RbSceneEvent : MonoBehaviour, System.ICloneable
{
	//! 円環世界-対応イベントのexport
	public int id;

	//! シーンイベントが使用するシーン名
	public string sceneName;

	public string desc;

	//! スピーカー情報
	public SpeakerInfo[] speakerList;

	//! 実行するコマンドのリスト
	public List<RbCommand> commandList;

	//! ログイン前シーンイベントフラグ
	public bool isPreLoginEvent;

	//! 発動条件
	[HideInInspector]
	public SceneEventTriggerCondition triggerCondition;


	//! 翻訳ファイル情報
	public RbSceneEventText rbSceneEventText;

	//! 翻訳ファイルの始まる位置
	public int translationIndexBase;

	//! シーンイベントキー
	public string sceneEventKey;

	// シーンイベントを実行状態にさせるかどうか
	public bool donActivate;
	//! 駆動中断時にシーンイベントを実行状態にさせるかどうか
	public bool donActivateInAutoControl;

	//! シーンイベントのクリアタイプ
	public bool notClearType;

	//! スキップさせるかどうか
	public bool skipable;

	//配慮事項があった場合は、2つ以上のレベル解放が必要になる場合もあるので、リストにしておく
	public List<SceneEventMoreTriggerCondition> moreConditionList;
	
	//ミッション専用ではない通常進行にもdonActivateを使用するためのコード
	public List<RbSceneEvent>	precedingSceneEventList;
	
	//処理すべき後処理シーンイベント
	public	RbSceneEvent		followingSceneEvent;

	//! 光を当てておくサムネイルの配置ラベルリスト
	public List<int> thumbUiIndicatorItemIdList;
	
	//リーダーの怪人タイプ。翻訳ファイルの選択に使う。
#pragma warning disable 0414
	public KaizinType leaderKaizinType
	{ get; set; }
#pragma warning restore 0414
	
	//--- Methods ---
	public TextAsset GetTranslationFile(CommonDefine.LangType langType)
	{
		// Stays null when no entry matches the language or when the leader type is none of the
		// three handled below.
		TextAsset ret = null;

		//翻訳ファイル(InspectorのLangType)に対して、合致するLangTypeのグローバル変数を抽出する
		int ans = this.rbSceneEventText.translationFileInfoList.FindIndex((TextAssetByLang temp)=> {return temp._langType == langType;});

		//対象が存在したら
		if( ans != - 1 )
		{
			//対象を取得
			TextAssetByLang info = this.rbSceneEventText.translationFileInfoList[ans];

			//リーダーの怪人タイプに合ったファイルを返す
			if (leaderKaizinType == KaizinType.Super)
			{
				ret = info._superFile;
			}
			if (leaderKaizinType == KaizinType.Mechanic)
			{
				ret = info._mechanicFile;
			}
			if (leaderKaizinType == KaizinType.Occult)
			{
				ret = info._occultFile;
			}
		}
		
		// The file is reloaded by asset name only when all of these hold: a file was found, a
		// caching loader exists, bundles are enabled, and the language is not Kor.
		if ( ret != null && RbResources.Instance._bundleCachingLoader != null && GameOption.Instance._useBundle && langType != CommonDefine.LangType.Kor )
		{
			// For a Super leader, the asset set in the inspector is returned as is.
			if (leaderKaizinType != KaizinType.Super)
			{
				ret = RbResources.Instance.Load(ret.name, typeof(TextAsset), false) as TextAsset;
			}
		}

		return ret;
	}

	/// <summary>
	/// The language is ignored; every language gets the same translationIndexBase.
	/// </summary>
	public int GetTranslationIndexBase(CommonDefine.LangType langType)
	{
		return this.translationIndexBase;
	}

	/// <summary>
	/// Writes into the slot of the matching language entry chosen by leaderKaizinType. Nothing
	/// changes when no entry has that language.
	/// </summary>
	public void SetTranslationFile(CommonDefine.LangType langType, TextAsset transFile)
	{
		//翻訳ファイルに対して、合致するLangTypeのグローバル変数を抽出する
		int ans = this.rbSceneEventText.translationFileInfoList.FindIndex((TextAssetByLang temp)=> {return temp._langType == langType;});

		if( ans != - 1 )
		{
			if (leaderKaizinType == KaizinType.Super)
			{
				this.rbSceneEventText.translationFileInfoList[ans]._superFile = transFile;
			}
			if (leaderKaizinType == KaizinType.Mechanic)
			{
				this.rbSceneEventText.translationFileInfoList[ans]._mechanicFile = transFile;
			}
			if (leaderKaizinType == KaizinType.Occult)
			{
				this.rbSceneEventText.translationFileInfoList[ans]._occultFile = transFile;
			}
		}
	}
	
	public void SetTranslationIndexBase(CommonDefine.LangType langType, int translationIndexBase)
	{
	}

	//! ダイアログ数の取得
	public int GetDialogueCount()
	{
		int ret = 0;

		//実行するコマンドのリストを1件づつループ
		foreach( RbCommand cmd in this.commandList )
		{
			//ダイアログ表示タイプならば
			if( cmd.type == RbCommandType.DIALOGUE )
			{
				//カウントを+1
				ret++;
			}		//ダイアログ表示タイプならば
		}		//実行するコマンドのリストを1件づつループ
		
		return ret;
	}

	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbSceneEvent();
		
		cloned.id									= this.id;
		cloned.sceneName							= this.sceneName;
		cloned.desc									= this.desc;
		cloned.isPreLoginEvent						= this.isPreLoginEvent;
		cloned.triggerCondition						= this.triggerCondition;
		cloned.translationIndexBase					= this.translationIndexBase;
		cloned.donActivate							= this.donActivate;
		cloned.notClearType							= this.notClearType;
		cloned.skipable								= this.skipable;
		cloned.followingSceneEvent					= this.followingSceneEvent;
		cloned.rbSceneEventText						= this.rbSceneEventText;
		cloned.sceneEventKey						= this.sceneEventKey;

		// Each command is copied through the RbCommand copy constructor, so the clone's list holds
		// new command objects.
		cloned.commandList = new List<RbCommand>();

		// Each speaker is cloned with SpeakerInfo.Clone; a null source list gives an empty array,
		// not null.
		var list = new List<SpeakerInfo>();
		if(this.speakerList != null)
		{
			foreach( SpeakerInfo info in this.speakerList )
			{
				list.Add(info.Clone() as SpeakerInfo);
			}
		}

		cloned.speakerList = list.ToArray();

		//実行するコマンドのリストを1件づつループ
		if(this.commandList != null) 
		{
			foreach( RbCommand  cmd in this.commandList )
			{
				cloned.commandList.Add(new RbCommand(cmd));
			}		//実行するコマンドのリストを1件づつループ
		}
		// These two lists are new, but they hold the same condition and event objects as the
		// source. A null list stays null in the clone.
		if( this.moreConditionList != null )
		{
			cloned.moreConditionList = new List<SceneEventMoreTriggerCondition>();
			cloned.moreConditionList.AddRange(this.moreConditionList);
		}
		if( this.precedingSceneEventList != null )
		{
			cloned.precedingSceneEventList = new List<RbSceneEvent>();
			cloned.precedingSceneEventList.AddRange(this.precedingSceneEventList);
		}

		return cloned;
	}
}
