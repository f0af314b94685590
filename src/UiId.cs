/// <summary>
/// UIの種類を、一意に定義するID。
/// </summary>
public enum UiId
{

	/// <summary>
	/// -1 sits outside every real block, so a default-initialised field (0, RootUi) is never
	/// mistaken for this invalid marker.
	/// </summary>
	InvalidId = -1,	// 無効

	/// <summary>
	/// Explicit values throughout mean inserting a member never shifts the number of another;
	/// renumbering an existing member changes what any stored or compared integer refers to.
	/// </summary>
	RootUi = 0,	// ルートUi

	/// <summary>
	/// Screens are spaced in blocks of 50, and each scene's sub-pages take base+1, base+2 and so
	/// on, so a page's block can be read from its number.
	/// </summary>
	CharSelectUi = 50, // 主人公キャラ選択シーン

	TopMenuUi = 100, // トップメニューUi
	HomeUi = 150,	// ホームUi
	MainMenuUi = 200,	// メインメニューUi

	LogInSceneUi = 250, // ログインUIシーン
	LogInUi = 251, // ログインUi
	LoginLiveAccountUi = 252,   // (ログインシーン)ライブアカウント
	CreateDevAccountUi = 253,   // (ログインシーン)devアカウントを作る
	CreateLiveAccountUi = 254,  // (ログインシーン)liveアカウントを作る
	TitleSceneUi = 255,   // タイトルシーン
	HelpLiveAccountUi = 256, // (ログインシーン) live アカウントのヘルプ

	/// <summary>
	/// Sub-pages of this scene run from 301 to 305, all below the next block at 350.
	/// </summary>
	MissionSelectSceneUi = 300, // ミッション選択シーン
	AreaSelectUi = 301,	// エリア選択Ui
	NormalAreaSelectPageUi = 302,	// 通常エリア選択ページUi
	EventStageSelectPageUi = 303, // イベントステージ選択ページUi
	StageSelectUi = 304,	// ステージ選択Ui
	MissionSelectUi = 305,		// ミッション選択Ui

	MissionUi = 350,	// ミッションUi

	/// <summary>
	/// Battle variants take 401 to 404 under the battle scene base of 400.
	/// </summary>
	BattleSceneUi = 400, // バトルシーンUi
	Battle_AcdBattleUi = 401, // アクセプタブルバトルUi
	Battle_BossBattleUi = 402, // ボスバトルUi
	Battle_PvpBattleUi = 403, // PVPバトルUi
	Battle_RaidBattleUi = 404, // レイドバトルUi

	/// <summary>
	/// PVP pages use 451 to 455; a new page here must stay below 500.
	/// </summary>
	PvpSceneUi = 450, // PVPシーンUi
	Pvp_DnaInfoPageUi = 451, // Pvp_DNAページ
	Pvp_DnaInfoPage_SubDnaCodeInfoUi = 452, // Pvp_DNAページ_DNAコード情報Ui
	Pvp_DnaPvpPageUi = 453, // Pvp_DNA対戦ページ
	Pvp_RankingMyPageUi = 454, // Pvp_ランキングマイページ
	Pvp_RankingListPageUi = 455, // Pvp_ランキングリストページ

	SceneEventUi = 500, // シーンイベント
	AideNoticeEventUi = 501, // 助っ人通知イベントUI



	/// <summary>
	/// This block runs to 559, so at most 49 sub-pages fit before BottomMenuUi at 600.
	/// </summary>
	KaizinCardEnhanceSceneUi = 550,	// カイジンカード強化シーンUi
	KaizinCardEnhanceSceneUi_KaizinCardEnhanceUi = 551,   // 改人カード→(カード強化)カード強化
	KaizinCardEnhanceSceneUi_BaseKaizinCardSelectUi = 552,   // 親のカード選択
	KaizinCardEnhanceSceneUi_MaterialKaizinCardSelectUi = 553,   // 親のカード選択で改造選択したさいの強化元のカード選択
	KaizinCardEnhanceSceneUi_KaizinCardEvolveUi = 554,   // 進化
	KaizinCardEnhanceSceneUi_EvolveBaseCardSelectUi = 555, // 親のカード選択
	KaizinCardEnhanceSceneUi_KaizinCardExtendLvUi = 556, // 延長
	KaizinCardEnhanceSceneUi_ExtendLvBaseCardSelectUi = 557, // 親のカード選択
	KaizinCardEnhanceSceneUi_KaizinSkillEnhanceUi = 558, // スキル強化
	KaizinCardEnhanceSceneUi_KzSkillEnhanceBaseCardSelectUi = 559, // 親のカード選択


	/// <summary>
	/// Identifiers from 650 to 1000 are again spaced at steps of 50.
	/// </summary>
	BottomMenuUi = 600, // ボトムメニュー基底

	InventorySceneUi = 650, // 所持品シーンUi
	Inventory_KaizinCardUi = 651,// 所持品→改人カード
	Inventory_PartsCardUi = 652,// 所持品→パーツカード
	Inventory_CostumeUi = 653,// 所持品→コスチューム
	Inventory_AgitUi = 654,// 所持品→アジト
	Inventory_NormalItemUi = 655,// 所持品→通常アイテム

	ShopSceneUi = 700,// ショップシーンUi
	Shop_ItemUi = 701,// ショップ→アイテム
	Shop_EmpireBankUi = 702,// ショップ→エンパイアバンク

	DamageUi = 750, // 主人公のダメージ表示

	LeaderManageSceneUi = 800, // 隊長編成シーンUi

	DeckManageSceneUi = 850, // 隊編成シーンUi
	DeckManage_SubDeckListUi = 851, // 隊編成 隊一覧ページ
	DeckManage_SubEditDeckUi = 852, // 隊編成 隊を編成するページ
	DeckManage_SubDeckPopUpUi = 853, // 隊編成 隊に対するポップアップ

	CommunitySceneUi = 900, // コミュニティシーンUi
	Community_MsgUi = 901,	// コミュニティ→メッセージ
	Community_MyFriendUi = 902, // コミュニティ→友達一覧
	Community_FindFriendUi = 903, // コミュニティ→友達を探す

	CollectionSceneUi = 950, // カタログシーン
	CollectionUi_ByGroup = 951, // カタログUI_グループ単位で表示
	CollectionUi_ByKaizinType = 952, // カタログUI_改人タイプ単位で表示


	PresentSceneUi = 1000, // プレゼントシーンUi

	/// <summary>
	/// Raid entries use 1051 to 1053 under the 1050 base.
	/// </summary>
	RaidSceneUi = 1050,  // レイドシーンUi
	Mission_RaidListUi = 1051,  // ミッション→レイド依頼募集広場
	RaiderSceneUi = 1052,  // レイドー
	RaidRankingSceneUi = 1053,  // レイドランキング

	PushMsgUi = 1100, //プッシュ通知のお知らせUi
	BundleDownloadUi = 1150, // ダウンロード

	InviteSceneUi = 1200,  // 冒険の旅に出よう

	DailyQuestSceneUi = 1250, // クエスト
	DailyQuestUi = 1251, // デイリークエスト
	EventQuestUi = 1252, // イベントクエスト
	AchieveQuestUi = 1253, // 達成クエスト

	ServerTransportSceneUi = 1300, // サーバー移動

	/// <summary>
	/// The training scene takes 1350 to 1352, and the parts-equip scene continues straight on at
	/// 1353 inside the same block of 50 rather than starting its own.
	/// </summary>
	KaizinCardTrainingSceneUi = 1350, // カイジンカード訓練シーン
	KaizinCardTrainingScene_TrainingUi = 1351, // 訓練ページ
	KaizinCardTrainingScene_SelectMatUi = 1352, // 素材選択ページ

	/// <summary>
	/// 1353 to 1355 fill the remainder of the 1350 block, leaving 1356 to 1399 free.
	/// </summary>
	KaizinCardEquipPartsSceneUi = 1353, // カイジンカードへのパーツ装着シーン
	KaizinCardEquipPartsScene_EquipPartsUi = 1354, // カイジンカードへのパーツ装着ページ
	KaizinCardEquipPartsScene_SelectPartsUi = 1355, // カイジンカードへのパーツ装着ページ_パーツ選択ページ

	/// <summary>
	/// From 1400 the spacing widens to steps of 100.
	/// </summary>
	GachaSceneUi = 1400, // ガチャシーン
	Gacha_EventGachaUi = 1401, // ガチャ→イベントガチャ
	Gacha_PremiumGachaUi = 1402, // ガチャ→プレミアムガチャ
	Gacha_KaizinTypeGachaUi = 1403, // ガチャ→開陣タイプ単位のガチャ
	Gacha_ConspiracyGachaUi = 1404, // ガチャ→陰謀アイテムガチャ

	BattleMissionSceneUi = 1500, // バトルミッションシーン

	SupporterSceneUi = 1600, // サポーターシーン

	WorldServerSceneUi = 1700,	// ワールドサーバーシーン
	WorldServer_TransferUi = 1701,	// 概要
	WorldServer_SelectCountryUi = 1702,	// 国選択

	/// <summary>
	/// Every popup is numbered from 10000 upward, far above every screen identifier, so a value of
	/// 10000 or more marks a popup.
	/// </summary>
	PopUpUi = 10000, // ポップアップ用

	PopUpUi_CmPatternSfx = 10001, // 共通SE用
	PopUpUi_MissionReward = 10002, // ミッション報酬ポップアップUi
	PopUpUi_MissionClear = 10003, // ミッションクリアポップアップUi
	PopUpUi_LvUp = 10004, // レベルアップポップアップUi
	PopUpUi_SlotHighlightSfx = 10005, // ハイライトSE用
	PopUpUi_KaizinCardReward = 10006, // 改人カード報酬ポップアップUi
	PopUpUi_PartsCardReward = 10007, // パーツカード報酬ポップアップUi
	PopUpUi_BattleResult = 10008, // バトルリザルト
	PopUpUi_CostumeReward = 10009, // コスチューム報酬ポップアップUi
	PopUpUi_AgitReward = 10010, // アジト報酬ポップアップUi
	/// <summary>
	/// 10011 carries no comment of its own, and its neighbours are rewards and result popups.
	/// </summary>
	PopUpUi_Command = 10011,

	// 共通
	PopUpUi_QuitConfirm = 10012, // 「終了しますか？」ポップアップUi
	/// <summary>
	/// The ones that follow are consecutive with no gaps, so a new popup takes the next free number
	/// after the last one, 10096.
	/// </summary>
	PopUpUi_Msg = 10013, // 「よーいどん」「あと○○秒」ポップアップUi
	PopUpUi_ShopMsg = 10014, // 購入できない旨のメッセージ
	PopUpUi_LoginMsg = 10015, // 「この端末からのログインは、最初だけだよ」
	PopUpUi_ServerDownMsg = 10016, // サーバーダウンメッセージ
	PopUpUi_ThreeBtMsg = 10017, // 3ボタンメッセージ
	PopUpUi_ButtonsPopUpUi = 10018, // 共通ボタンポップアップ
	PopUpUi_SfxPopUp = 10019, // 共通SE再生用
	PopUpUi_CardGrade = 10020, // カードグレードポップアップ

	PopUpUi_MissionAcquiredItemCal = 10021, // 獲得アイテム計算中
	PopUpUi_MissionFail = 10022, // ミッション失敗
	PopUpUi_MissionModeChange = 10023, // 獲得アイテム増加中・減少中
	PopUpUi_EnergyRecovery = 10024, // エナジー回復
	PopUpUi_ConnectingUi = 10025, // 通信中
	PopUpUi_SceneConnectingUi = 10026, // シーン通信中

	PopUpUi_DnaCodePopUpUi = 10027, // 対戦相手のDNAコード詳細
	PopUpUi_KaizinCardSimpleInfoUi = 10028, // カイジンカード簡易情報
	PopUpUi_KaizinCardDetailInfoUi = 10029, // カイジンカード詳細情報
	PopUpUi_PartsCardSimpleInfoUi = 10030, // パーツカード簡易情報
	PopUpUi_PartsCardDetailInfoUi = 10031, // パーツカード詳細情報
	PopUpUi_CostumeSimpleInfoUi = 10032, // コスチューム簡易情報
	PopUpUi_CostumeDetailInfoUi = 10033, // コスチューム詳細情報
	PopUpUi_AgitSimpleInfoUi = 10034, // アジト簡易情報
	PopUpUi_AgitDetailInfoUi = 10035, // アジト詳細情報
	PopUpUi_EnemyDetailInfoUi = 10036, // エネミー詳細情報
	PopUpUi_EventRaidRewardPopUpUi = 10037, // イベントレイドやアタック依頼報酬のポップアップ Mission_EventRaidRewardPopUpUi
	PopUpUi_NormalItemSimpleInfoUi = 10038, // ノーマルアイテム簡易情報
	PopUpUi_InventoryKaizinCardInfoPopUpUi = 10039, //(所持品画面)カイジンカード詳細

	PopUpUi_LeaderInfoPopUpUi = 10040, // (隊編成)隊長・副隊長が決定した時のポップアップ

	PopUpUi_AchievementUi = 10041, // クエスト達成ポップアップ

	PopUpUi_CommentInputPopUpUi = 10042, // (レイド)コメント入力時のポップアップ

	PopUpUi_NotEnoughNormalItem = 10043, // 通常アイテムが足りなかった時のポップアップ

	PopUpUi_SetupPopUpUi = 10044,	// (PopUpUi_ButtonsPopUpUi)設定ポップアップ
	PopUpUi_ContactPopUpUi = 10045,	// お問い合わせポップアップ
	PopUpUi_AideFullPopUpUi = 10046, // 助っ人がいっぱい警告ポップアップ
	PopUpUi_AideSimplePopUpUi = 10047, // 助っ人簡易情報
	PopUpUi_EncounterFriendPopUpUi = 10048, // 遭遇友達情報
	PopUpUi_EncounterOtherPlayerPopUpUi = 10049, // 遭遇他プレイヤー情報
	PopUpUi_AideNoticePopUpUi = 10050, // 助っ人通知ポップアップUi

	PopUpUi_PvpBattleResult = 10051, // PVPバトルリザルト
	PopUpUi_StrikeConfirmUi = 10052, // ストライク確認ポップアップ
	PopUpUi_EventRaidBattleResultUi = 10053, // イベントレイドバトルリザルトポップアップUi

	PopUpUi_InvenExtensionUi = 10054, // 所持上限アイテム拡張Ui

	PopUpUi_MissionModeSelectPopUpUi = 10055, // 冒険モード選択Ui
	PopUpUi_MissionMatchSlotInfoUi = 10056, // スロット停止情報ポップアップUi
	PopUpUi_StrikeBattleResultPopUpUi = 10057, // ストライクバトルリザルトポップアップUi

	PopUpUi_RaidRewardPopUpUi = 10058, // レイド報酬ポップアップ
	PopUpUi_RaidBattleResultUi = 10059, // レイドバトルリザルトポップアップ

	PopUpUi_CollectionRewardConfirmUi = 10060, // コレクション報酬受け取りUi
	PopUpUi_ShopPopUpUi = 10061, // ワールドサーバーを使ったショップ表示ポップアップUi
	PopUpUi_CashShopPopUpUi = 10062, // 現金決済ショップポップアップUi
	PopUpUi_MissionRaidListPopUpUi = 10063, // レイドポップアップ

	PopUpUi_SimpleMsgPopUpUi = 10064, // シンプルメッセージポップアップ

	// チュートリアル用に追加
	PopUpUi_TutorialRewardConfirmUi = 10065, // チュートリアル用報酬受け取りポップアップ

	/// <summary>
	/// 10066 plays sound for the PVP result, separate from the PVP result popup at 10051.
	/// </summary>
	PopUpUi_PvpBattleResultSfxPopUpUi = 10066, // PVPバトルリザルトSE用

	PopUpUi_InviteCodeInputUi = 10067, // 招待コード入力 ポップアップ.
	PopUpUi_InviteCodeInputConfirmUi = 10068, // 招待コードが正しいかの確認ポップアップ.
	PopUpUi_PreRegisterUi = 10069, // 事前登録フォーム.
	PopUpUi_ServerSelectPopUpUi = 10070,	// ワールドサーバー選択ポップアップ.

	PopUpUi_BreakDownResultPopUpUi = 10071, // 改造結果ポップアップ.
	PopUpUi_BoxGachaPopUpUi = 10072, // ガチャ結果ポップアップ.
	PopUpUi_EventBoxGachaPopUpUi = 10073, // イベントガチャ結果ポップアップ.
	PopUpUi_KzTypeBoxGachaPopUpUi = 10074, // 開陣タイプ単位のガチャ結果ポップアップ.
	PopUpUi_NormalItemBuffPopUpUi = 10075, // ノーマルアイテムドロップブースト報酬獲得ポップアップ.

	/// <summary>
	/// These three differ only in which state change they accompany, and all play the same kind of
	/// sound.
	/// </summary>
	PopUpUi_MaximumModeStartSfxPopUp = 10076,	// 冒険モードステート遷移ポップアップSE再生用.
	PopUpUi_MaximumModeContinueSfxPopUp = 10077,	// 冒険モードステート遷移ポップアップSE再生用.
	PopUpUi_MaximumModeStopSfxPopUp = 10078,	// 冒険モードステート遷移ポップアップSE再生用.

	PopUpUi_MenuPopUpUi = 10079, // メニューポップアップ
	PopUpUi_RewardConfirmUi = 10080, // 報酬確認ポップアップ

	PopUpUi_PvpRankingBattleResultUi = 10081, // PVPランキングバトルリザルト(ボタン表示タイプのポップアップに改良)

	PopUpUi_TimeSaleEventPopUpUi = 10082, // 数量限定特別価格販売ポップアップUi
	PopUpUi_NormalItemReward = 10083, // ノーマルアイテム報酬受け取りポップアップUi
	PopUpUi_CollectionEventReward = 10084, // カタログイベント報酬受け取り確認ポップアップUi
	PopUpUi_KaizinTypeBuff = 10085, // 開陣タイプバフ獲得ポップアップUi
	PopUpUi_GameExit = 10086, // ゲーム終了ポップアップUi

	PopUpUi_NotEnoughAndBuyItemPopUpUi = 10087, // 必要素材をまとめて購入するポップアップ
	PopUpUi_DeckCopy = 10088,	// (隊編成)隊をコピーしたときのポップアップ
	PopUpUi_WorldServerInfoPopUpUi = 10089, // (ワールドサーバー)お話の分岐ポップアップ

	PopUpUi_WorldServerOverlapNamePopUpUi = 10090,	// (ワールドサーバー)すでに存在しているユーザー名変更時のポップアップ
	PopUpUi_SelectCountryPopUpUi = 10091, // (ワールドサーバー)国選択ポップアップUi
	PopUpUi_WorldServerCreateAccountPopUpUi = 10092, // (ワールドサーバー)新規アカウント作成ポップアップUi
	PopUpUi_BattleMissionInfoPopUpUi = 10093, // (ミッション選択シーン)バトルミッション詳細情報ポップアップUi
	PopUpUi_SpecialPackInfoPopUpUi = 10094, // (タイトルシーン)スペシャルパック情報ポップアップUi	
	/// <summary>
	/// This is the highest popup value, so the next one added takes 10096.
	/// </summary>
	PopUpUi_DnaCompletePopUpUi = 10095, // (DNA) コンプリート報酬ポップアップUi
}
