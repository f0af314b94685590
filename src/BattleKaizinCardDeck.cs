/*
 * Holds one side's battle deck of kaizin cards and its guts, the value that damage lowers and that
 * IsAlive checks. It builds the actions that this side performs, and it applies to its own guts
 * the actions aimed at it. Init runs a derived class's behavior and deck buffs. The Make* methods
 * read the action parameters for a slot pattern, add the ratio buffs kept in the two ActionType
 * dictionaries, and ask the current card set for per-card attack actions. Skill effects build up
 * during a turn through ApplySkillBuffBeforeAction, and ProcessTurn clears them. Card sets rotate
 * in a cycle through a wrapping index.
 */
using SecureTypeForUnity;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Derived classes choose the behavior in InitBehavior and the deck buffs in InitDeckBuff, and they
/// supply the action parameters, defense and offense power. The base class handles guts
/// bookkeeping, buff ratios and the order in which card sets are used.
/// </summary>
public abstract class BattleKaizinCardDeck
{
    // 派生クラス用の記述
    protected BattleKaizinCardDeckBehavior _behavior;

    // スロットの種類
    protected SlotMachType _slotMachType;

    // 戦績用の改人スキル攻撃力合計
    protected int _calcSkillAtk = 0;

    // バトルミッション条件
    public BattleMissionConditionDamageAdjust _battleMissionConditionDamageAdjust;

    /// <summary>
    /// 継承先のバトルのタイプ用のBehaviorを初期化。
    /// </summary>
    protected abstract void InitBehavior();

    // 精鋭・狂い咲き用
    protected Dictionary<ActionType, float> _actionBuffRatioDic = new Dictionary<ActionType, float>();

    // 精鋭・狂い咲き用
    protected Dictionary<KaizinType, int> _kaizinTypeCountDic = new Dictionary<KaizinType, int>();

    /// <summary>
    /// 既にアクション済みの改人カードセットのインデックスを格納しているリスト
    /// </summary>
    private List<int> _actedKaizinCardSetIndexList = new List<int>();

    /// <summary>
    /// スキルに関するBuff率を辞書で登録。
    /// </summary>
    protected Dictionary<ActionType, float> _actionBuffSkillRatioDic = new Dictionary<ActionType, float>();

    /// <summary>
    /// Starts with empty card lists and set index 0, so _curBattleKaizinCardSet cannot be used
    /// until Init or the behavior has filled _battleKaizinCardSetList; indexing an empty List
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public BattleKaizinCardDeck(BattleScene battleScene, ActorType actorType)
    {
        _battleScene = battleScene;
        _actorType = actorType;

        _deckKaizinCardList = new List<BattleKaizinCard>();
        _battleKaizinCardSetList = new List<BattleKaizinCardSet>();

        _curKzCardSetIndex = 0;
    }

    public BattleScene _battleScene { get; private set; }

    public ActorType _actorType { get; private set; }

    /// <summary>
    /// Reads the set at _curKzCardSetIndex on every access, so a change to the index made by
    /// ChangeNextKaizinCardSet or Init is seen at once.
    /// </summary>
    public BattleKaizinCardSet _curBattleKaizinCardSet
    {
        get { return _battleKaizinCardSetList[_curKzCardSetIndex]; }
    }

    /// <summary>
    /// Init sets this to false, and only derived classes change it. While it is true,
    /// ChangeCurGutsByState skips the damage from a sleep action.
    /// </summary>
    public bool _isEvasionState { get; protected set; }

    /// <summary>
    /// The base max guts before any match buffs. HandleDeckBuffAction computes each match buff from
    /// this value and not from _maxGuts, so several buffs add up without compounding.
    /// </summary>
    public int _sourceMaxGuts { get; protected set; }

    public int _maxGuts { get; protected set; }

    /// <summary>
    /// Stored as a SecureInt and cast to int for arithmetic. ChangeCurGuts keeps it within
    /// 0.._maxGuts.
    /// </summary>
    public SecureInt _curGuts { get; protected set; }

    public List<BattleKaizinCard> _deckKaizinCardList { get; private set; }

    public List<BattleKaizinCardSet> _battleKaizinCardSetList { get; private set; }

    /// <summary>
    /// Index of the card set that acts this turn. GetNextCardSetIndex and ChangeNextKaizinCardSet
    /// wrap it back to 0 after the last set.
    /// </summary>
    public int _curKzCardSetIndex { get; protected set; }

    /// <summary>
    /// Each optional argument left at -1 means a fresh battle. Any other value restores a saved
    /// state: given guts, a given set index or a given max guts.
    /// </summary>
    public virtual void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
    {
        // Must run first, because the next call uses the _behavior that InitBehavior creates.
        InitBehavior();

        int gutsSum = 0;

        // The behavior fills the card lists, can add to buffCvDataList, and adds up the cards'
        // guts into gutsSum.
        _behavior.Init(this, battleKaizinCardDataList, ref buffCvDataList, ref gutsSum);

        // A restored maxGuts is taken as it is and _sourceMaxGuts is not touched here. Only a
        // fresh start takes the sum from the behavior as the base value.
        if (maxGuts != -1)
        {
            _maxGuts = maxGuts;
        }
        else
        {
            _sourceMaxGuts = gutsSum;
            _maxGuts = _sourceMaxGuts;
        }

        _isEvasionState = false;

        // Defense is applied before the deck buffs, and curGuts is set after them, so a fresh
        // start at full guts picks up any change InitDeckBuff makes to _maxGuts.
        ApplyDefensePower();

        InitDeckBuff(ref buffCvDataList);

        if (curGuts != -1)
        {
            _curGuts = curGuts;
        }
        else
        {
            _curGuts = _maxGuts;
        }

        if (curKzCardSetIndex != -1)
        {
            _curKzCardSetIndex = curKzCardSetIndex;
        }
        else
        {
            _curKzCardSetIndex = 0;
        }
    }

    /// <summary>
    /// Stores the mission adjustment that every Make*Action method passes on to the card set's
    /// damage calculation.
    /// </summary>
    public virtual void InitBattleMissionConditionDamageAdjust(BattleMissionConditionDamageAdjust battleMissionConditionDamageAdjust)
    {
        _battleMissionConditionDamageAdjust = battleMissionConditionDamageAdjust;
    }

    /// <summary>
    /// 改人カードデッキの初期化：小デッキのバフ
    /// </summary>
    protected abstract void InitDeckBuff(ref List<ActionCvData> buffCvDataList);

    public void Uninit()
    {
        Reset();
    }

    public void Reset()
    {

    }

    /// <summary>
    /// 専用アクションを作成
    /// </summary>
    protected virtual AttackAction MakeAttackAction(int slotPatternDbId, int consumedBe = 0)
    {
        // The `as` cast gives null if the pattern's param is of another type, and the next line
        // then reads a field through it. The same holds for every Make*Action method.
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        AttackActionParam attackActionParam = actionParam as AttackActionParam;
        float damageMul = attackActionParam.damageMul;

        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        // A plain attack uses the param's multiplier with no ratio buff. The deck-wide skill
        // attack from ApplySkillBuffBeforeAction is passed in as _calcSkillAtk.
        _curBattleKaizinCardSet.GetCardAttackActionList(damageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        // The action records which set acts next without changing _curKzCardSetIndex.
        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        AttackAction attackAction = new AttackAction(ActionType.Attack, _actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, consumedBe);

        return attackAction;
    }

    /// <summary>
    /// 必殺アクション
    /// </summary>
    protected SpecialAction MakeSpecialAction(int slotPatternDbId, int consumedBe = 0)
    {
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        SpecialActionParam specialActionParam = actionParam as SpecialActionParam;
        float actionDamageMul = specialActionParam.damageMul;

        // The ratio is added to the multiplier and does not scale it. For example, damageMul 1.5
        // with a Special ratio of 0.2 gives 1.7. The SpecialAction also keeps the raw multiplier
        // and the ratio separately.
        float specialActionRatio = GetActionBuffRatio(ActionType.Special);
        float specialActionBuffAppliedDamageMul = actionDamageMul;
        if (specialActionRatio > 0f)
        {
            specialActionBuffAppliedDamageMul += specialActionRatio;
        }
        
        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardAttackActionList(specialActionBuffAppliedDamageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        SpecialAction specialAction = new SpecialAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, specialActionParam.damageMul, specialActionRatio, consumedBe);

        return specialAction;
    }

    /// <summary>
    /// 捜査アクション
    /// </summary>
    protected SearchAction MakeSearchAction(int slotPatternDbId, int consumedBe = 0)
    {
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        SearchActionParam searchActionParam = actionParam as SearchActionParam;
        float damageMul = searchActionParam.damageMul;

        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardAttackActionList(damageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        int coin = searchActionParam.coin;
        // The Search ratio raises only the coin reward and leaves damage alone. For example, coin
        // 100 with ratio 0.25 gives 100 + floor(25) = 125.
        float specialActionRatio = GetActionBuffRatio(ActionType.Search);
        if (specialActionRatio > 0f)
        {
            coin += (int)Math.Floor(coin * specialActionRatio);
        }

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        SearchAction searchAction = new SearchAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, coin, consumedBe);

        return searchAction;
    }

    /// <summary>
    /// 睡眠アクション
    /// </summary>
    protected SleepAction MakeSleepAction(int slotPatternDbId, int consumedBe = 0)
    {
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        SleepActionParam sleepActionParam = actionParam as SleepActionParam;
        float damageMul = sleepActionParam.damageMul;

        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardAttackActionList(damageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        float recoveryRatio = sleepActionParam.recoveryRatio;
        // Sleep reads the Recovery buff and scales the recovery ratio by it. For example, 0.3 with
        // a ratio of 0.5 gives 0.3 × 1.5 = 0.45.
        float recoveryActionRatio = GetActionBuffRatio(ActionType.Recovery);
        if (recoveryActionRatio > 0f)
        {
            recoveryRatio *= 1 + recoveryActionRatio;
        }

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        SleepAction sleepAction = new SleepAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, recoveryRatio, consumedBe);

        return sleepAction;
    }

    /// <summary>
    /// 補佐アクション
    /// </summary>
    protected SupportAction MakeSupportAction(int slotPatternDbId, int consumedBe = 0)
    {
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        SupportActionParam supportActionParam = actionParam as SupportActionParam;
        float changedDamageMul = supportActionParam.damageMul;
        float allianceRatio = 1.0f;

        // 精鋭効果
        float supportRatio = GetActionBuffRatio(ActionType.Alliance);
        if (supportRatio > 0f)
        {
            // The Alliance ratio is split three ways: one third goes to this side's damage
            // multiplier and one third to the friends' attack factor. For example, a ratio of 0.3
            // adds 0.1 to damageMul and makes allianceRatio 1.1.
            changedDamageMul += supportRatio / 3;
            allianceRatio += supportRatio / 3;
        }

        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardAttackActionList(changedDamageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        List<FriendAttackAction> friendAttackActionList = new List<FriendAttackAction>();
        int friendCount = 0;
        // How many friends join depends on the slot pattern, and only for TacticsMach: one for
        // TwoNormalAttack, two for ThreeNormalAttack, none otherwise.
        if (_slotMachType == SlotMachType.TacticsMach)
        {
            var tmSlotPattern = TacticsMachSlotPatternDbMgr.GetTmSlotPattern(slotPatternDbId);
            if (tmSlotPattern == TacticsMachSlotPattern.TwoNormalAttack)
            {
                friendCount = 1;
            }
            else if (tmSlotPattern == TacticsMachSlotPattern.ThreeNormalAttack)
            {
                friendCount = 2;
            }
        }

        // The count is capped by the friends the scene has, so a pattern asking for 2 with only 1
        // friend makes one FriendAttackAction.
        int friendLoopCount = Math.Min(friendCount, _battleScene._friendInfoList.Count);
        for (int i = 0; i < friendLoopCount; i++)

        {
            Entity.BattlePlayer friendInfo = _battleScene._friendInfoList[i];

            List<CardAction> friendCardActionList = new List<CardAction>();
            // Reads the friend's first three card slots. An empty slot is skipped, but the slot
            // index j is kept on each action so card positions still match.
            for (int j = 0; j < 3; j++)
            {
                Entity.KaizinCard kzCard = friendInfo.kaizinCards[j];

                if (kzCard == null) continue;

                int atk = KaizinCardDbMgr.GetAttackPower(kzCard.itemId, kzCard.extLv, kzCard.cal);

                // Each friend card's attack is scaled by allianceRatio and rounded down. For
                // example, 1000 × 1.1 gives 1100.
                atk = (int)Math.Floor(atk * allianceRatio);

                // Raid battles also multiply by the event's whole-number attack multiplier for the
                // card's group. This happens after the alliance factor, so 1100 with a multiplier
                // of 2 gives 2200.
                if (_battleScene._sceneId == SceneId.RaidBattleScene)
                {
                    KaizinCardDbData dbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(kzCard.itemId);
                    int atkMul = _battleScene._clientLogic._liveEventMgr.GetLimitedPeriodAtkMul(dbData.groupId);
                    atk *= atkMul;
                }

                CardAction cardAction = new CardAttackAction(j, atk);

                friendCardActionList.Add(cardAction);
            }

            FriendAttackAction friendAttackAction = new FriendAttackAction(friendInfo, _slotMachType, slotPatternDbId, friendCardActionList);

            friendAttackActionList.Add(friendAttackAction);
        }

        SupportAction supportAction = new SupportAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, friendAttackActionList, consumedBe);

        return supportAction;
    }

    /// <summary>
    /// 回避アクション
    /// </summary>
    protected EvadeAction MakeEvadeAction(int slotPatternDbId, int consumedBe = 0)
    {
        ActionParam actionParam = GetActionParam(slotPatternDbId);
        EvadeActionParam evadeActionParam = actionParam as EvadeActionParam;
        float damageMul = evadeActionParam.damageMul;

        int offencePower = GetOffensePower();

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardAttackActionList(damageMul, offencePower, _calcSkillAtk, out cardActionList, _battleMissionConditionDamageAdjust);

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        EvadeAction evadeAction = new EvadeAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex, consumedBe);

        return evadeAction;
    }

    // 挑発アクション計算を見なし攻撃対応に改修
    public CounterAttackAction MakeCounterAttackActionNew(int slotPatternDbId, int opponentDamage)
    {
        ActionParam tempActionParam = GetActionParam(slotPatternDbId);
        EvadeActionParam evadeActionParam = tempActionParam as EvadeActionParam;
        float damageMul = evadeActionParam.damageMul;

        // 精鋭効果
        float counterActionPlus = 1.0f;

        int offencePower = GetOffensePower();

        // 精鋭（挑発の蓄積ダメージ加算は別途自分で実装）
        float counterActionRatio = GetActionBuffRatio(ActionType.Counter);
        // The Counter ratio is added to a base of 1.0, so a ratio of 0.2 makes a factor of 1.2.
        if (counterActionRatio > 0f)
        {
            counterActionPlus += counterActionRatio;
        }

        int tempOpponentDamage = opponentDamage;

        // 挑発の見なし威力計算
        var tmSlotPattern = TacticsMachSlotPatternDbMgr.GetTmSlotPattern(slotPatternDbId);
        // Only the two provoke patterns scale the opponent's damage, first by the pattern's factor
        // and then by the Counter factor, rounding down each time. For example, 1000 with a factor
        // of 0.5 and ratio 0.2 gives 500 and then 600. Any other pattern passes the damage on
        // unscaled and without the Counter buff.
        if (tmSlotPattern == TacticsMachSlotPattern.TwoProvoke)
        {
            tempOpponentDamage = (int)Math.Floor(tempOpponentDamage * ClientLogicConst._data.TwoProvokeCounterAttackValuerPer);
            tempOpponentDamage = (int)Math.Floor(tempOpponentDamage * counterActionPlus);
        }
        else if (tmSlotPattern == TacticsMachSlotPattern.ThreeProvoke)
        {
            tempOpponentDamage = (int)Math.Floor(tempOpponentDamage * ClientLogicConst._data.ThreeProvokeCounterAttackValuerPer);
            tempOpponentDamage = (int)Math.Floor(tempOpponentDamage * counterActionPlus);
        }

        List<CardAction> cardActionList;
        _curBattleKaizinCardSet.GetCardCountAttackActionList(damageMul, offencePower, _calcSkillAtk, tempOpponentDamage, out cardActionList, _battleMissionConditionDamageAdjust);

        int nextCardSetIndex = GetNextCardSetIndex();
        TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);

        CounterAttackAction counterAttackAction = new CounterAttackAction(_actorType, targetActorType, _slotMachType, slotPatternDbId, cardActionList, nextCardSetIndex);

        return counterAttackAction;
    }

    /// <summary>
    /// デッキバフアクションを作成：マッチバフ・タイプバフ
    /// </summary>
    public void MakeDeckBuffAction(out List<Action> deckBuffActionList)
    {
        deckBuffActionList = new List<Action>();

        TargetActorType targetActorType = ClientLogicFunc.GetOurTargetActorType(_actorType);
        KaizinType selfKaizinType = _battleScene._clientLogic._player._kaizinType;

        Dictionary<KaizinType, List<int>> kaizinReferenceCardIndexListMultipleDic = new Dictionary<KaizinType, List<int>>();
        // Groups the deck's card indices by kaizin type. For example, three cards of one type at
        // positions 0, 2 and 4 give the list [0, 2, 4]. The same pass adds each card to
        // _kaizinTypeCountDic.
        for (int idIndex = 0; idIndex < _deckKaizinCardList.Count; idIndex++)
        {
            BattleKaizinCard battleKzCard = _deckKaizinCardList[idIndex];
            KaizinCardDbData dbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(battleKzCard._battleKaizinCardData._id);

            KaizinType kaizinType = (KaizinType)dbData.kaizinType;

            // 改人タイプ数のカウントを利用。
            CalcKaizinTypeCount(kaizinType);

            // 改人タイプごとにカードのインデックスをリストへ．
            if (kaizinReferenceCardIndexListMultipleDic.ContainsKey(kaizinType))
            {
                kaizinReferenceCardIndexListMultipleDic[kaizinType].Add(idIndex);
            }
            else
            {
                List<int> referenceCardIndexList = new List<int>();
                referenceCardIndexList.Add(idIndex);
                kaizinReferenceCardIndexListMultipleDic.Add(kaizinType, referenceCardIndexList);
            }
        }

        // 同じ改人タイプのカードが２枚以上あるか調べ、マッチバフを創出
        foreach (KeyValuePair<KaizinType, List<int>> keyValuePair in kaizinReferenceCardIndexListMultipleDic)
        {
            List<int> referenceCardIndexList = keyValuePair.Value;

            // A type held by only one card gets no buff.
            if (referenceCardIndexList.Count > 1)
            {
                List<CardAction> matchCardBuffCardActionList = new List<CardAction>();
                List<CardAction> typeCardBuffCardActionList = new List<CardAction>();
                foreach (int referenceCardIndex in referenceCardIndexList)
                {
                    matchCardBuffCardActionList.Add(new CardMatchBuffCardAction(referenceCardIndex));
                    typeCardBuffCardActionList.Add(new CardTypeBuffCardAction(referenceCardIndex));
                }

                // バフに利用するチェック用改人タイプ
                KaizinType kaizinType = keyValuePair.Key;

                float buffRatio = 0f;

                // デッキ補正情報
                DeckBuffDbData deckBuffDbData = DeckBuffDbMgr.Instance.GetAvailableDeckBuffDbData(referenceCardIndexList.Count);

                bool isSameKaizinType = (selfKaizinType == kaizinType);
                KaizinType curPeriodBuffKaizinType = ClCvCommonInterface.Instance._clCtrl.GetCurPeriodBuffKaizinType();
                bool isPeriodBuffKaizinType = (kaizinType == curPeriodBuffKaizinType);
                // The period ratio is used only when the type is the current period-buff type and
                // is not the player's own type. In every other case the match buff uses the guts
                // adjust ratio.
                if (!isSameKaizinType && isPeriodBuffKaizinType)
                {
                    buffRatio = deckBuffDbData._periodBuffRatio;
                }
                else
                {
                    buffRatio = deckBuffDbData._gutsAdjustRatio;
                }

                // マッチバフアクションを作成
                CardMatchBuffAction cardMatchBuffAction = new CardMatchBuffAction(_actorType, targetActorType, matchCardBuffCardActionList, kaizinType, buffRatio);

                deckBuffActionList.Add(cardMatchBuffAction);

                // タイプバフアクションを創出
                if (selfKaizinType == kaizinType)
                {
                    CardTypeBuffAction cardTypeBuffAction = new CardTypeBuffAction(_actorType, targetActorType, typeCardBuffCardActionList, kaizinType, deckBuffDbData._gutsAdjustRatio);
                    deckBuffActionList.Add(cardTypeBuffAction);
                }
            }
        }
    }

    /// <summary>
    /// 改人タイプ数のカウント
    /// </summary>
    private void CalcKaizinTypeCount(KaizinType kaizinType)
    {
        if (_kaizinTypeCountDic.ContainsKey(kaizinType))
        {
            _kaizinTypeCountDic[kaizinType] += 1;
        }
        else
        {
            _kaizinTypeCountDic.Add(kaizinType, 1);
        }
    }

    /// <summary>
    /// アクションに影響するバフを作る
    /// </summary>
    protected void MakeActionBuffAction()
    {
        for (int i = 0; i < _deckKaizinCardList.Count; i++)
        {
            BattleKaizinCard kaizinCard = _deckKaizinCardList[i];
            KaizinCardDbData dbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(kaizinCard._battleKaizinCardData._id);

            if (dbData.buffActionType != ActionType.InvalidType)
            {
                if (_actionBuffRatioDic.ContainsKey(dbData.buffActionType))
                {
                    float value = _actionBuffRatioDic[dbData.buffActionType];
                    value += kaizinCard._buffRatio;
                    _actionBuffRatioDic[dbData.buffActionType] = value;
                }
                else
                {
                    _actionBuffRatioDic.Add(dbData.buffActionType, kaizinCard._buffRatio);
                }
            }

            // 必殺・略奪・蘇生・連携・挑発の付加効果を取得
            if (kaizinCard._battleKaizinCardData._supporterType != SupporterType.None &&
                kaizinCard._battleKaizinCardData._supporterType != SupporterType.Train &&
                kaizinCard._battleKaizinCardData._supporterType != SupporterType.Skill)
            {
                float buffRatio = kaizinCard._battleKaizinCardData._additionalBuffRatio;
                ActionType buffActionType = ActionType.InvalidType;
                switch (kaizinCard._battleKaizinCardData._supporterType)
                {
                    case SupporterType.Destroy:
                        buffActionType = ActionType.Special;
                        break;
                    case SupporterType.Recovery:
                        buffActionType = ActionType.Recovery;
                        break;
                    case SupporterType.Steal:
                        buffActionType = ActionType.Search;
                        break;
                    case SupporterType.Alliance:
                        buffActionType = ActionType.Alliance;
                        break;
                    case SupporterType.Counter:
                        buffActionType = ActionType.Counter;
                        break;
                }

                if (_actionBuffRatioDic.ContainsKey(buffActionType))
                {
                    float value = _actionBuffRatioDic[buffActionType];
                    value += buffRatio;
                    _actionBuffRatioDic[buffActionType] = value;
                }
                else
                {
                    _actionBuffRatioDic.Add(buffActionType, buffRatio);
                }
            }
        }
    }

    /// <summary>
    /// Applies an action to this deck, which is its target, and returns display data for it. An
    /// action type with no case returns null. Each case casts with `as`, so the action object must
    /// be of the class that matches its type.
    /// </summary>
    public virtual ActionCvData HandleAction(Action action)
    {
        ActionCvData actionCvData = null;
        switch (action._actionType)
        {
            case ActionType.Attack:
                AttackAction attackAction = action as AttackAction;
                actionCvData = HandleAttackAction(attackAction);
                break;

            case ActionType.Special:
                SpecialAction specialAction = action as SpecialAction;
                actionCvData = HandleSpecialAction(specialAction);
                break;

            case ActionType.Search:
                SearchAction searchAction = action as SearchAction;
                actionCvData = HandleSearchAction(searchAction);
                break;

            case ActionType.Recovery:
                SleepAction sleepAction = action as SleepAction;
                actionCvData = HandleSleepAction(sleepAction);
                break;

            case ActionType.Support:
                SupportAction supportAction = action as SupportAction;
                actionCvData = HandleSupportAction(supportAction);
                break;
            case ActionType.Evade:
                EvadeAction evadeAction = action as EvadeAction;
                actionCvData = HandleEvadeAction(evadeAction);
                break;
            case ActionType.CounterAttack:
                CounterAttackAction counterAttackAction = action as CounterAttackAction;
                actionCvData = HandleCounterAttackAction(counterAttackAction);
                break;
            case ActionType.AllOutAttack:
                AllOutAttack allOutAttack = action as AllOutAttack;
                actionCvData = HandleAllOutAttack(allOutAttack);
                break;
            case ActionType.KaizinSkill:
                SkillAction skillAction = action as SkillAction;
                actionCvData = HandleSkill(skillAction);
                break;
            default:
                break;
        }

        return actionCvData;
    }

    protected virtual ActionCvData HandleAttackAction(AttackAction attackAction)
    {
        // Damage lowers this deck's guts through ChangeCurGuts, so the display data carries the
        // guts after clamping at 0.
        int damage = attackAction.GetTotalDamage();
        ChangeCurGuts(-damage);

        AttackActionCvData cvData = new AttackActionCvData(attackAction, damage, _curGuts);

        return cvData;
    }

    protected virtual ActionCvData HandleSpecialAction(SpecialAction specialAction)
    {
        int damage = specialAction.GetTotalDamage();
        ChangeCurGuts(-damage);

        SpecialActionCvData cvData = new SpecialActionCvData(specialAction, damage, _curGuts);

        return cvData;
    }

    protected virtual ActionCvData HandleSearchAction(SearchAction searchAction)
    {
        int damage = searchAction.GetTotalDamage();
        ChangeCurGuts(-damage);

        // The coin shown comes from the scene's reward data, not from the coin stored on the
        // SearchAction.
        long addCoin = _battleScene._battleRewardData._coin;
        SearchActionCvData cvData = new SearchActionCvData(searchAction, damage, _curGuts, addCoin);

        return cvData;
    }

    /// <summary>
    /// Returns 0 here. Derived classes may override it.
    /// </summary>
    protected virtual long AddStealedCoin(long coin)
    {
        return 0;
    }

    /// <summary>
    /// 睡眠アクションを処理
    /// </summary>
    protected virtual ActionCvData HandleSleepAction(SleepAction sleepAction)
    {
        // The sleeping side, the action's source, recovers a share of its own max guts first.
        // After that, this deck takes the sleep damage unless it is in the evasion state.
        BattleKaizinCardDeck recoveredKzCardDeck = _battleScene.GetKaizinCardDeck(sleepAction._sourceActorType);
        recoveredKzCardDeck.RecoverGutsByRatio(sleepAction._recoveryRatio);

        int recoveredGuts = ChangeCurGutsByState(sleepAction);

        SleepActionCvData cvData = new SleepActionCvData(sleepAction, recoveredGuts, _curGuts, recoveredKzCardDeck._curGuts);

        return cvData;
    }

    /// <summary>
    ///     補佐アクションを処理
    /// </summary>
    protected virtual ActionCvData HandleSupportAction(SupportAction supportAction)
    {
        List<FriendAttackActionCvData> friendAttackActionCvDataList = new List<FriendAttackActionCvData>();
        // Each friend's attack is applied in turn and records the guts left after it. This side's
        // own damage is applied last, so the final guts are lower than any friend entry.
        foreach (FriendAttackAction friendAttackAction in supportAction._friendAttackActionList)
        {
            int damage = friendAttackAction.GetTotalDamage();
            int guts = ChangeCurGuts(-damage);

            FriendAttackActionCvData friendAttackActionCvData = new FriendAttackActionCvData(friendAttackAction, damage, guts);

            friendAttackActionCvDataList.Add(friendAttackActionCvData);
        }

        int selfDamage = supportAction.GetTotalDamage();
        ChangeCurGuts(-selfDamage);

        SupportActionCvData cvData = new SupportActionCvData(supportAction, selfDamage, _curGuts, friendAttackActionCvDataList);

        return cvData;
    }

    /// <summary>
    /// 回避アクションを処理
    /// </summary>
    protected ActionCvData HandleEvadeAction(EvadeAction evadeAction)
    {
        int damage = evadeAction.GetTotalDamage();
        int guts = ChangeCurGuts(-damage);

        EvadeActionCvData cvData = new EvadeActionCvData(evadeAction, damage, guts);

        return cvData;
    }

    /// <summary>
    /// 挑発アクションを処理
    /// </summary>
    protected ActionCvData HandleCounterAttackAction(CounterAttackAction counterAttackAction)
    {
        // A counter attack also clamps guts at 0. Its display data gets the value that
        // ChangeCurGuts returns.
        int damage = counterAttackAction.GetTotalDamage();
        int guts = ChangeCurGuts(-damage);

        CounterAttackActionCvData cvData = new CounterAttackActionCvData(counterAttackAction, damage, guts);

        return cvData;
    }

    protected ActionCvData HandleAllOutAttack(AllOutAttack allOutAttack)
    {
        int damage = allOutAttack.GetTotalDamage();
        ChangeCurGuts(-damage);

        AttackActionCvData cvData = new AttackActionCvData(allOutAttack, damage, _curGuts);

        return cvData;
    }

    /// <summary>
    /// Sends the skill on by what it affects. A group type not checked here returns null.
    /// </summary>
    private ActionCvData HandleSkill(SkillAction skillAction)
    {
        ActionCvData actionCvData = null;

        if (skillAction._applyGroupType == Skill.ApplyGroupType.Atk)
        {
            actionCvData = HandleSkillVariationInAtk(skillAction);
        }
        else if (skillAction._applyGroupType == Skill.ApplyGroupType.Hp)
        {
            actionCvData = HandleSkillVariationInGuts(skillAction);
        }
        else if (skillAction._applyGroupType == Skill.ApplyGroupType.BuffRatio)
        {
            actionCvData = HandleSkillVariationInBuffRatio(skillAction);
        }

        return actionCvData;
    }

    /// <summary>
    /// Only reports the value. The change to attack itself is made earlier in
    /// ApplySkillBuffBeforeAction.
    /// </summary>
    private ActionCvData HandleSkillVariationInAtk(SkillAction skillAction)
    {
        ActionCvData actionCvData = new VariationInAtkActionCvData(skillAction, skillAction._value);
        return actionCvData;
    }

    private ActionCvData HandleSkillVariationInGuts(SkillAction skillAction)
    {
        // The skill value is added to guts and clamped to 0.._maxGuts, so a negative value acts as
        // damage.
        int recoveryAmount = skillAction._value;
        ChangeCurGuts(recoveryAmount);

        ActionCvData actionCvData = new VariationInHpActionCvData(skillAction, recoveryAmount, _curGuts);
        return actionCvData;
    }

    private ActionCvData HandleSkillVariationInBuffRatio(SkillAction skillAction)
    {
        ActionCvData actionCvData = new SkillActionCvData(skillAction);
        return actionCvData;
    }

    /// <summary>
    /// Applies the buffs from MakeDeckBuffAction and adds display data for each to buffCvDataList.
    /// </summary>
    public void HandleDeckBuffAction(List<Action> actionList, ref List<ActionCvData> buffCvDataList)
    {
        foreach (Action action in actionList)
        {
            if (action._actionType == ActionType.CardMatchBuff)
            {
                CardMatchBuffAction cardMatchBuffAction = action as CardMatchBuffAction;

                // 精鋭デッキのMAXガッツを加算
                _maxGuts += (int)Math.Floor(_sourceMaxGuts * cardMatchBuffAction._gutsAdjustRatio);

                CardMatchBuffActionCvData cvData = new CardMatchBuffActionCvData(cardMatchBuffAction, _maxGuts);

                buffCvDataList.Add(cvData);
            }
            else if (action._actionType == ActionType.CardTypeBuff)
            {
                CardTypeBuffAction cardTypeBuffAction = action as CardTypeBuffAction;

                // 狂い咲きデッキの攻撃力加算
                foreach (BattleKaizinCard battleKzCard in _deckKaizinCardList)
                {
                    // Raises each deck card's stored attack in place. For example, 500 with 0.2
                    // becomes 600. Because it scales the current value, a second type buff
                    // compounds: 600 becomes 720.
                    battleKzCard._battleKaizinCardData._attackPower += (int)Math.Floor(battleKzCard._battleKaizinCardData._attackPower * cardTypeBuffAction._gutsAdjustRatio);
                }

                CardTypeBuffActionCvData cvData = new CardTypeBuffActionCvData(cardTypeBuffAction);

                buffCvDataList.Add(cvData);
            }
        }
    }

    /// <summary>
    /// Builds a snapshot with the cards of each set, the whole deck, and the current and max guts.
    /// </summary>
    public BattleKaizinCardDeckData GetBattleKaizinCardDeckData()
    {
        List<BattleKaizinCardSetCvData> battleKaizinCardSetCvDataList = new List<BattleKaizinCardSetCvData>();
        foreach (BattleKaizinCardSet battleKzCardSet in _battleKaizinCardSetList)
        {
            List<BattleKaizinCardCvData> battleKaizinCardCvDataList = new List<BattleKaizinCardCvData>();
            foreach (BattleKaizinCard battleKzCard in battleKzCardSet._battleKaizinCardList)
            {
                BattleKaizinCardCvData cvData = battleKzCard.GetBattleKaizinCardCvData();

                battleKaizinCardCvDataList.Add(cvData);
            }

            BattleKaizinCardSetCvData setCvData = new BattleKaizinCardSetCvData(battleKaizinCardCvDataList);

            battleKaizinCardSetCvDataList.Add(setCvData);
        }

        List<BattleKaizinCardCvData> deckCvDataList = new List<BattleKaizinCardCvData>();
        foreach (BattleKaizinCard battleKzCard in _deckKaizinCardList)
        {
            BattleKaizinCardCvData cvData = battleKzCard.GetBattleKaizinCardCvData();
            deckCvDataList.Add(cvData);
        }

        BattleKaizinCardDeckData battleKzCardDeckData = new BattleKaizinCardDeckData(battleKaizinCardSetCvDataList, deckCvDataList, _curGuts, _maxGuts);

        return battleKzCardDeckData;
    }

    /// <summary>
    /// その改人タイプの改人カードの数を取得
    /// </summary>
    public int GetKaizinTypeCount(KaizinType kaizinType)
    {
        if (_kaizinTypeCountDic.ContainsKey(kaizinType))
        {
            return _kaizinTypeCountDic[kaizinType];
        }

        return 0;
    }

    /// <summary>
    /// アクションに影響するバフ倍率取得
    /// </summary>
    public float GetActionBuffRatio(ActionType actionType)
    {
        float ratio = 0;
        if (_actionBuffRatioDic.ContainsKey(actionType))
        {
            ratio = _actionBuffRatioDic[actionType];

            if (_actionBuffSkillRatioDic.ContainsKey(actionType))
            {
                ratio += _actionBuffSkillRatioDic[actionType];
            }
        }

        return ratio;
    }

    /// <summary>
    /// Adds the amount and clamps the result to 0.._maxGuts. For example, with max 1000 and 300
    /// left, +900 gives 1000 and -500 gives 0. Returns the clamped value.
    /// </summary>
    public virtual int ChangeCurGuts(int changeAmount)
    {
        _curGuts = (int)_curGuts + changeAmount;

        if ((int)_curGuts > _maxGuts)
        {
            _curGuts = _maxGuts;
        }
        else if ((int)_curGuts < 0)
        {
            _curGuts = 0;
        }

        return _curGuts;
    }

    public bool IsAlive()
    {
        return (_curGuts > 0);
    }

    /// <summary>
    /// Recovers floor(_maxGuts × ratio), so 1000 × 0.25 recovers 250. The result still goes through
    /// the clamp in ChangeCurGuts.
    /// </summary>
    public void RecoverGutsByRatio(float ratio)
    {
        int recoveryAmount = (int)Math.Floor(_maxGuts * ratio);
        System.Text.StringBuilder strBulder = new System.Text.StringBuilder();
        strBulder.AppendFormat("RecoverGutsByRatio. maxGuts : {0}, ratio : {1}, recoveryAmount : {2}", _maxGuts, ratio, recoveryAmount);

        ChangeCurGuts(recoveryAmount);
    }

    public virtual int ConsumeAllOutAttackBe()
    {
        return 0;
    }

    /// <summary>
    /// Returns true only the first time it is called for an index, and it records that index. A
    /// second call for the same set gives false.
    /// </summary>
    public bool IsFirstAction(int kaizinCardSetIndex)
    {
        bool isFirst = !_actedKaizinCardSetIndexList.Contains(kaizinCardSetIndex);
        if (isFirst)
        {
            _actedKaizinCardSetIndexList.Add(kaizinCardSetIndex);
        }

        return isFirst;
    }

    /// <summary>
    /// Moves to the next set and wraps to 0. For example, with three sets, index 2 becomes 0.
    /// </summary>
    public void ChangeNextKaizinCardSet()
    {
        _curKzCardSetIndex++;
        if (_curKzCardSetIndex >= _battleKaizinCardSetList.Count)
        {
            _curKzCardSetIndex = 0;
        }
    }

    /// <summary>
    /// Works out the same wrapped index as ChangeNextKaizinCardSet, but does not store it.
    /// </summary>
    private int GetNextCardSetIndex()
    {
        int nextKzCardSetIndex = _curKzCardSetIndex + 1;
        if (nextKzCardSetIndex >= _battleKaizinCardSetList.Count)
        {
            nextKzCardSetIndex = 0;
        }

        return nextKzCardSetIndex;
    }

    /// <summary>
    /// Returns null here. Derived classes override it to give the parameters that each Make*Action
    /// method casts.
    /// </summary>
    protected virtual ActionParam GetActionParam(int slotPatternDbId)
    {
        return null;
    }

    /// <summary>
    /// While the deck is in the evasion state, no guts are lost and 0 is returned. Otherwise the
    /// action's total damage is subtracted and returned.
    /// </summary>
    protected int ChangeCurGutsByState(AttackAction attackAction)
    {
        int damage = 0;
        if (!_isEvasionState)
        {
            int recoveredGuts = attackAction.GetTotalDamage();
            ChangeCurGuts(-recoveredGuts);
            damage = recoveredGuts;
        }

        return damage;
    }

    public Skill.BattleSkill MakeSkill(int enemyGuts, int enemyMaxGuts, int slotPatternId)
    {
        Skill.BattleSkill battleSkill = null;

        // Bundles the battle type, both sides' guts and the slot pattern so each card can decide
        // whether its skill fires.
        var ip = new InputSkillParam(
            _battleScene.GetBattleType(),
            _actorType,
            _curGuts,
            _maxGuts,
            enemyGuts,
            enemyMaxGuts,
            slotPatternId);

        foreach (BattleKaizinCard battleKzCard in _curBattleKaizinCardSet._battleKaizinCardList)
        {
            // CanUse()」と「MakeSKill()」処理を一体化。
            bool isActivated = battleKzCard.MakeSkill(ip, ref battleSkill);
            // The first card in the current set whose skill fires ends the search. If none fires,
            // null is returned.
            if (isActivated)
            {
                break;
            }
        }

        return battleSkill;
    }

    public List<Skill.BattleSkill> ActivateSkills()
    {
        List<Skill.BattleSkill> skillList = new List<Skill.BattleSkill>();

        foreach (BattleKaizinCard battleKzCard in _deckKaizinCardList)
        {
            // Every deck card is asked, not only the current set, with the current set index
            // passed in.
            List<Skill.BattleSkill> tempSkillList = battleKzCard.ActivateSkills(_curKzCardSetIndex);

            skillList.AddRange(tempSkillList);
        }

        return skillList;
    }

    public void ApplySkillBuffBeforeAction(SkillAction skillAction)
    {
        // Attack skills aimed at MySelf raise one card's skill attack, found by set index and slot
        // index. Skills aimed at Ally raise the deck-wide _calcSkillAtk that every attack passes
        // to its card set.
        if (skillAction._applyGroupType == Skill.ApplyGroupType.Atk)
        {
            int value = skillAction._value;

            if (skillAction._target == Skill.ApplyTarget.MySelf)
            {
                // 攻撃力
                BattleKaizinCardSet kzCardSet = _battleKaizinCardSetList[skillAction._kzCardSetIndex];
                BattleKaizinCard battleKzCard = kzCardSet._battleKaizinCardList[skillAction._battleSlotIndex];
                battleKzCard._battleKaizinCardData._calcSkillAtk += value;
            }
            else if (skillAction._target == Skill.ApplyTarget.Ally)
            {
                _calcSkillAtk += value;
            }
        }
        else if (skillAction._applyGroupType == Skill.ApplyGroupType.BuffRatio)
        {
            // For buff ratio skills, _extraValue names the action type. The converted ratio adds
            // to that type's skill ratio, which GetActionBuffRatio reads.
            ActionType actionType = (ActionType)skillAction._extraValue;

            float ratio = RbMath.GetRatio(skillAction._value);

            if (_actionBuffSkillRatioDic.ContainsKey(actionType))
            {
                _actionBuffSkillRatioDic[actionType] += ratio;
            }
            else
            {
                _actionBuffSkillRatioDic.Add(actionType, ratio);
            }
        }
    }

    /// <summary>
    /// Clears the deck-wide skill effects built up during the turn, then lets each card step its
    /// own skill state.
    /// </summary>
    public void ProcessTurn()
    {
        // 改人スキルによる攻撃力のリセット
        _calcSkillAtk = 0;

        // 次のターンへ移行前に、スレキルバフ率を一旦リセット
        int i = 0;
        // Loops over a copy of the keys so values can be overwritten while looping. The keys stay
        // and are set to 0 rather than removed.
        foreach (ActionType key in new List<ActionType>(_actionBuffSkillRatioDic.Keys))
        {
            _actionBuffSkillRatioDic[key] = 0;
            i++;

            if (i >= _actionBuffSkillRatioDic.Count)
            {
                break;
            }
        }

        foreach (BattleKaizinCard battleKzCard in _deckKaizinCardList)
        {
            battleKzCard.ProcessSkillTurn();
        }
    }

    /// <summary>
    /// Called from Init after the behavior has set up the cards and max guts.
    /// </summary>
    protected abstract void ApplyDefensePower();

    /// <summary>
    /// Every Make*Action method passes this value to the card set's damage calculation.
    /// </summary>
    public abstract int GetOffensePower();
}
