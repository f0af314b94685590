using UnityEngine;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;

public class ClientCommonFunc
{
    //! 乱数生成（時間で初期化することにより毎回異なるシーケンスになる。）
    private static System.Random _random = new System.Random();
    private static long _enemyNo = 0;

    //! 整数乱数を返す（戻り値；最小値以上、最大値未満）
    public static int GetRandomInt(int includedMinInt, int excludedMaxInt)
    {
        return _random.Next(includedMinInt, excludedMaxInt);
    }

    //! 浮動小数点乱数を返す（戻り値；0.0 以上、1.0 未満）
    public static float GetRandomFloat()
    {
        return (float)_random.NextDouble();  // 乱数
    }

    //! 累積確率リストから抽選したインデックスを返す（該当なしは -1）
    public static int GetRandomIndex(System.Collections.Generic.List<float> accProbList, bool enableInvalidRandomIndex = false)
    {
        int retValue = -1;

        int maxCnt = accProbList.Count;
        if (maxCnt == 0) return retValue;

        float resultRand = ClientCommonFunc.GetRandomFloat();
        float checkRand = 0.0f;
        if ( enableInvalidRandomIndex )
        {
            // 10〜60の数値を返す値に対し 0.0-100.0fの値を乗算して、-1を返す割合を増やす
            checkRand = resultRand * 100.0f;
        }
        else
        {
            float multiProbToRand = accProbList[maxCnt - 1];
            checkRand = resultRand * multiProbToRand;
        }

        for (int index = 0; index < maxCnt; index++)
        {
            float value = accProbList[index];

            if (value >= checkRand)
            {
                retValue = index;
                break;
            }
        }

        return retValue;
    }

    public static int GetRandomKeyByProb(List<KeyValuePair<int, float>> probList, bool enableInvalidRandomIndex = false)
    {
        List<KeyValuePair<int, float>> accProbList = new List<KeyValuePair<int, float>>();
        float sumProb = 0.0f;
        foreach (KeyValuePair<int, float> kv in probList)
        {
            sumProb += kv.Value;
            accProbList.Add(new KeyValuePair<int, float>(kv.Key, sumProb));
        }

        int retValue = -1;

        int maxCnt = accProbList.Count;
        if (maxCnt == 0) return retValue;

        float resultRand = ClientCommonFunc.GetRandomFloat();
        float checkRand = 0.0f;
        if (enableInvalidRandomIndex)
        {
            // 10〜60の数値を返す値に対し 0.0-100.0fの値を乗算して、-1を返す割合を増やす
            checkRand = resultRand * 100.0f;
        }
        else
        {
            KeyValuePair<int, float> multiProbToRand = accProbList[maxCnt - 1];
            float max = multiProbToRand.Value;
            checkRand = resultRand * max;
        }

        foreach (KeyValuePair<int, float> kv in accProbList)
        {
            float value = kv.Value;

            if (value >= checkRand)
            {
                retValue = kv.Key;
                break;
            }
        }

        return retValue;
    }

    public static long GetRandomKeyByProb(List<KeyValuePair<long, float>> probList, bool enableInvalidRandomIndex = false)
    {
        List<KeyValuePair<long, float>> accProbList = new List<KeyValuePair<long, float>>();
        float sumProb = 0.0f;
        foreach (KeyValuePair<long, float> kv in probList)
        {
            sumProb += kv.Value;
            accProbList.Add(new KeyValuePair<long, float>(kv.Key, sumProb));
        }

        long retValue = -1;

        int maxCnt = accProbList.Count;
        if (maxCnt == 0) return retValue;

        float resultRand = ClientCommonFunc.GetRandomFloat();
        float checkRand = 0.0f;
        if (enableInvalidRandomIndex)
        {
            // 10〜60の数値を返す値に対し 0.0-100.0fの値を乗算して、-1を返す割合を増やす
            checkRand = resultRand * 100.0f;
        }
        else
        {
            KeyValuePair<long, float> multiProbToRand = accProbList[maxCnt - 1];
            float max = multiProbToRand.Value;
            checkRand = resultRand * max;
        }

        foreach (KeyValuePair<long, float> kv in accProbList)
        {
            float value = kv.Value;

            if (value >= checkRand)
            {
                retValue = kv.Key;
                break;
            }
        }

        return retValue;
    }

    //! 累積確率リストから抽選したインデックスを返す（該当なしは -1）
    public static int GetRandomIndex(System.Collections.Generic.List<int> accProbList, int includedMinInt, int excludedMaxInt)
    {
        int retValue = -1;

        int maxCnt = accProbList.Count;
        if (maxCnt == 0) return retValue;

        int checkRand	= GetRandomInt(includedMinInt, excludedMaxInt);

        for (int index = 0; index < maxCnt; index++)
        {
            int value = accProbList[index];

            if (value >= checkRand)
            {
                retValue = index;
                break;
            }
        }

        return retValue;
    }

    public static long GetUniqueEnemyNo()
    {
        _enemyNo++;
        return _enemyNo;
    }

    //! シャッフル（Fisherの単純なVersion）
    public static void Shuffle(List<int> randomSlotIdList)
    {
        int cnt = randomSlotIdList.Count;

        while (cnt > 1)
        {
            cnt -= 1;
            int index = ClientCommonFunc.GetRandomInt(0, cnt + 1);

            // randomSlotIdList[cnt] と randomSlotIdList[index] を入れ替える
            int temp = randomSlotIdList[index];
            randomSlotIdList[index] = randomSlotIdList[cnt];
            randomSlotIdList[cnt] = temp;
        }
    }

    public static ClientErrorCode GetClientErrorCode(int errorCode)
    {
        ClientErrorCode retCode = ClientErrorCode.InvalidFriend;
        switch( errorCode )
        {
            case 1:
                retCode = ClientErrorCode.AlreadyExists;
                break;
            case 2:
                retCode = ClientErrorCode.InvalidAccountIdFormat;
                break;
            case 3:
                retCode = ClientErrorCode.CannotCreateAccount;
                break;
            case 4:
                retCode = ClientErrorCode.LockedUUID;
                break;
            case 5:
                retCode = ClientErrorCode.NotUse;
                break;
            default:
                retCode = ClientErrorCode.NoError;
                break;
        }

        return retCode;
    }

    // int型カラー値をfloat型カラー値に変換
    public static float ConvertColorIntToFloat(int colorValue)
    {
        float c = (float)colorValue / 255.0f;
        if (c > 1.0f)
        {
            c = 1.0f;
        }

        return c;
    }

    // Dictionary<int, int>の先頭データ取得
    public static KeyValuePair<int, int> GetDictFirst(Dictionary<int, int> dict)
    {
        KeyValuePair<int, int> retData = new KeyValuePair<int, int>(0, 0);
        foreach (KeyValuePair<int, int> item in dict)
        {
            retData = item;
            break;
        }
        return retData;
    }

    // Dictionary<int, int>の最後尾データ取得
    public static KeyValuePair<int, int> GetDictLast(Dictionary<int, int> dict)
    {
        KeyValuePair<int, int> retData = new KeyValuePair<int, int>(0, 0);
        int currentIndex = 0;
        foreach (KeyValuePair<int, int> item in dict)
        {
            if (currentIndex == (dict.Count - 1))
            {
                retData = item;
                break;
            }
            currentIndex++;
        }
        return retData;
    }

    // 指定したmissionIdより、ボスHeroEnemyのIdを取得
    public static int GetHeroEnemyDbId(int missionId)
    {
        // missionからMissionDbDataを取得しheroEnemyIdを取得
        MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);
        return missionDbData.bossHeroEnemyId;
    }

    public static EnterRaidRoomResultErrorType GetEnterRaidRoomResultErrorType(int error)
    {
        // 0:エラーなし
        //　1:入室エラー  部屋の開催状態が「CLOSE」状態の時
        //　2:入室エラー  部屋の最大人数に達している場合
        EnterRaidRoomResultErrorType retType = EnterRaidRoomResultErrorType.None;
        switch ( error )
        {
            case 0:
                retType = EnterRaidRoomResultErrorType.None;
                break;
            case 1:
                retType = EnterRaidRoomResultErrorType.AlreadyClosed;
                break;
            case 2:
                retType = EnterRaidRoomResultErrorType.Full;
                break;
        }
        return retType;
    }

    public static RarityType GetRarityType(int rarityTypeInt)
    {
        RarityType rarity = RarityType.InvalidType;
        switch ( rarityTypeInt) 
        {
            case 0:
                rarity = RarityType.Normal;
                break;
            case 1:
                rarity = RarityType.NormalPlus;
                break;
            case 2:
                rarity = RarityType.Rare;
                break;
            case 3:
                rarity = RarityType.RarePlus;
                break;
            case 4:
                rarity = RarityType.SuperRare;
                break;
            case 5:
                rarity = RarityType.SuperRarePlus;
                break;
            default:
                break;
        }
        return rarity;
    }

    // ItemDefIdよりItemApi.CustomItemCategory.CustomItemCategoryTypeを返す
    public static int GetItemCategoryType(long itemDefId)
    {
        // 現在はint範囲内だが将来的にlongになるらしい
        long digit = 10000000;
        int itemCategoryType = (int)(itemDefId / digit);

        return itemCategoryType;
    }

    public static int GetWorldNo(int id)
    {
        // worldId = 1003010 -> 1
        int worldNo = id / 1000000;
        return worldNo;
    }

    public static int GetEventStageNo(int id)
    {
        // stageId = 9001000(1st_cycle_noraml) -> 1
        int stageNo = id - 9000000;
        stageNo = id % 100000;
        if (2000 <= stageNo)
        {
            return 2;
        }
        else if (1000 <= stageNo)
        {
            return 1;
        }
        else
        {
            return 9;
        }
    }

    // missionDbIdよりcontnetTypeを取得する
    public static Entity.ContentType GetContentTypeByMissionDbId(int missionDbId)
    {
        Entity.ContentType contentType = Entity.ContentType.ScenarioMission;
        // world id
        int worldNo = GetWorldNo(missionDbId);
        // event
        if (worldNo == 9)
        {
            int eventNo = GetEventStageNo(missionDbId);
            if (eventNo == 1)
            {
                contentType = Entity.ContentType.SecretMission;
            }
            else if (eventNo == 2)
            {
                contentType = Entity.ContentType.GuerrillaMission;
            }
            else if (eventNo == 3)
            {
                contentType = Entity.ContentType.DungeonMission;
            }
            else
            {
                // other event
                contentType = Entity.ContentType.SecretMission;
            }
        }

        return contentType;
    }

    public static string GetUrlPreFixByLangType()
    {
        string ret = string.Empty;
        if (ClientViewConst._setupData._country == CommonDefine.LangType.Kor)
        {
            ret = "kor";
        }
        else if (ClientViewConst._setupData._country == CommonDefine.LangType.Jpn)
        {
            ret = "jpn";
        }
        else if (ClientViewConst._setupData._country == CommonDefine.LangType.Eng)
        {
            ret = "eng";
        }
        else if (ClientViewConst._setupData._country == CommonDefine.LangType.Tcn)
        {
            ret = "tcn";
        }
        else if (ClientViewConst._setupData._country == CommonDefine.LangType.Scn)
        {
            ret = "scn";
        }
        else if (ClientViewConst._setupData._country == CommonDefine.LangType.Ger)
        {
            ret = "ger";
        }
        else
        {
            ret = "eng";
        }

        return ret;
    }

    public static string GetUrlPostFixByOsType()
    {
        string ret = string.Empty;
        ret = "android";

        return ret;
    }

    public static void GameExit()
    {
        UnityToAndroid.RalratiaActivityExit();
    }

    public static string GetMd5Hash(MD5 md5Hash, string input)
    {
        // ハッシュ値を取得
        byte[] data = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));

        // byte型配列を16進数の文字列に変換
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        for ( int i = 0; i < data.Length; i++ )
        {
            stringBuilder.Append(data[i].ToString("x2"));
        }
        return stringBuilder.ToString();
    }

   public static Entity.CheckVersionParam GetCheckVersionParam()
   {
       // OSタイプ(0:aos 1:ipad 2:iphone)
       int osType = -1;
        #if UNITY_ANDROID
        osType = 0;
        #elif UNITY_IPAD
        osType = 1;
        #else
        osType = 2;
        #endif

       return new Entity.CheckVersionParam()
       {
           clientRev = ClientConstDataMgr.Instance._clientVer.MinorRevision,
           lang = (int)ClientViewConst._setupData._country,
           os = osType,
           market = (int)ClientConstDataMgr.Instance._marketType,
           nation = SaveMgr.LoadNationType(),
           uuid = UnityToAndroid.getUUID()
       };
   }

    // ClientViewConstからRbDayOfWeekを返す
    public static System.DayOfWeek GetRbDayOfWeek()
    {
        System.DayOfWeek rbDayOfWeek;
        if (RbDebug._setting._controlDayOfWeek == false)
        {
            DateTime dateTime = TimeMgr.GetCurServerDateTime();
            dateTime = TimeMgr.GetNationDateTime(dateTime);
            rbDayOfWeek = dateTime.DayOfWeek;
        }
        else
        {
            rbDayOfWeek = RbDebug._setting._dayOfWeek;
        }
        return rbDayOfWeek;
    }
    
    //アンドロイド/アイフォンごとのlangTypeに割り当てる
    public static CommonDefine.LangType GetSystemLangType(string locale)
    {
        CommonDefine.LangType retType = CommonDefine.LangType.Eng;

        // TstoreならKorへ
        if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            retType = CommonDefine.LangType.Kor;
            return retType;
        }

        if ((locale == "ko_KR") || (locale == "ko") || (locale == "Korean"))
        {
            retType = CommonDefine.LangType.Kor;
        }
        else if ((locale == "ja") || (locale == "ja_JP") || (locale == "Japanese"))
        {
            retType = CommonDefine.LangType.Jpn;
        }
        else if ((locale == "zh_CN") || (locale == "zh") || (locale == "zh_CN") || (locale == "SChinese"))
        {
            retType = CommonDefine.LangType.Scn;
        }
        else if ((locale == "zh_TW") || (locale == "TChinese"))
        {
            retType = CommonDefine.LangType.Tcn;
        }
        else if ((locale == "en_GB") || (locale == "en_US") || (locale == "en_CA") || (locale == "en") || (locale == "English"))
        {
            retType = CommonDefine.LangType.Eng;
        }
        else if ((locale == "de") || (locale == "de_DE") || (locale == "German"))
        {
            retType = CommonDefine.LangType.Ger;
        }
        else
        {
            retType = CommonDefine.LangType.Eng;
        }

        return retType;
    }

    public static string GetSystemLangTypeStr(CommonDefine.LangType lang)
    {
        string retStr = string.Empty;
        if (lang == CommonDefine.LangType.Kor)
        {
            retStr = CapDbMgr.GetCap("lang_kor");	// 한국어
        }
        else if ( lang == CommonDefine.LangType.Jpn )
        {
            retStr = CapDbMgr.GetCap("lang_jpn");
        }
        else if ( lang == CommonDefine.LangType.Eng )
        {
            retStr = CapDbMgr.GetCap("lang_eng");
        }
        else if ( lang == CommonDefine.LangType.Tcn )
        {
            retStr = CapDbMgr.GetCap("lang_tch");
        }
        else if ( lang == CommonDefine.LangType.Scn )
        {
            retStr = CapDbMgr.GetCap("lang_sch");
        }
        else if (lang == CommonDefine.LangType.Ger)
        {
            retStr = CapDbMgr.GetCap("lang_ger");
        }
        else
        {
            retStr = CapDbMgr.GetCap("lang_eng");
        }

        return retStr;
    }

    public static int SetDefaultNationType(CommonDefine.LangType lang)
    {
        int retType = 0;

        return retType;
    }

    // lang_XXXのCAP文字列用LangTypeを返す
    public static CommonDefine.LangType GetDefaultLangType(int nationType)
    {
        // strkeyに使用する言語を設定
        // OSの言語、ClientConstのマーケットタイプ情報等から設定

        CommonDefine.LangType retType = CommonDefine.LangType.InvalidCountry;

        // タプロジャ対応
        if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            retType = CommonDefine.LangType.Kor;
            return retType;
        }

        if (nationType == 1)
        {
            retType = CommonDefine.LangType.Kor;
        }
        else if (nationType == 2)
        {
            retType = CommonDefine.LangType.Jpn;
        }
        else if (nationType == 0)
        {
            if (ClientConstDataMgr.Instance._marketType == MarketType.AppStore)
            {
                string lang = RalratiaBinding.getCurrentLanguage();
                if ((lang == "de") || (lang == "German"))
                {
                    retType = CommonDefine.LangType.Ger;
                }
                else
                {
                    retType = CommonDefine.LangType.Eng;
                }
            }
            else if (ClientConstDataMgr.Instance._marketType == MarketType.Google)
            {
                string lang = UnityToAndroid.getLanguage();
                if ((lang == "de") || (lang == "de_DE") || (lang == "German"))
                {
                    retType = CommonDefine.LangType.Ger;
                }
                else
                {
                    retType = CommonDefine.LangType.Eng;
                }
            }
            else
            {
                retType = CommonDefine.LangType.Eng;
            }
        }
        else if (nationType == 3)
        {
            string lang = string.Empty;
            if (ClientConstDataMgr.Instance._marketType == MarketType.AppStore)
            {
                lang = RalratiaBinding.getCurrentLanguage();
                if ((lang == "zh-Hans") || (lang == "SChinese"))
                {
                    retType = CommonDefine.LangType.Scn;
                }
                else if ((lang == "zh-Hant") || (lang == "TChinese"))
                {
                    retType = CommonDefine.LangType.Tcn;
                }
                else
                {
                    retType = CommonDefine.LangType.Tcn;
                } 
            }
            else if (ClientConstDataMgr.Instance._marketType == MarketType.Google)
            {
                lang = UnityToAndroid.getLanguage();
                if ((lang == "zh_CN") || (lang == "zh") || (lang == "zh_CN") || (lang == "SChinese"))
                {
                    retType = CommonDefine.LangType.Scn;
                }
                else if ((lang == "zh_TW") || (lang == "TChinese"))
                {
                    retType = CommonDefine.LangType.Tcn;
                }
                else
                {
                    retType = CommonDefine.LangType.Eng;
                }
            }
            else
            {
                retType = CommonDefine.LangType.Eng;
            }
        }
        else
        {
            retType = CommonDefine.LangType.Eng;
        }

        return retType;
    }

    //! PrefabデフォルトのMaterialは Shader = UnLit だが、Alphaの影響を受けないため、
    //! Alphaの影響を受けるMaterialを作成する関数。
    public static Material CreateTransparentColoresMaterial(Texture2D img)
    {
        // Transp Color型shaderへの変換
        Shader shader = Shader.Find("Unlit/Transparent Colored");

        // "Unlit/Transparent Colored"を適用したMaterialを作成
        return new Material(shader) { mainTexture = img };
    }

    // google/tstoreマーケットから、ユーザーの端末別でサポートされているリスト一覧を取得
    public static void GetAndroidEmireBankItemList()
    {
        // androidの場合、重いので１起動時1回取得して、帝国銀行で保存しておく
        if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            if( ClientViewConst._setting._empireBankDetail.Equals( string.Empty ) )
            {
                List<ProductIdDbData> productIdList = ProductIdDbMgr.Instance.GetProductIdData();

                foreach (ProductIdDbData data in productIdList)
                {
                    UnityToAndroid.TstoreAddProductIdList(data.id, data.tstore);
                }

                UnityToAndroid.TstoreGetItemDetail();
            }
        }
        else
        {
            if(ClientViewConst._setting._empireBankDetail.Equals(string.Empty))
            {
                List<ProductIdDbData> productIdList = ProductIdDbMgr.Instance.GetProductIdData();

                foreach (ProductIdDbData data in productIdList)
                {
                    UnityToAndroid.GoogleAddSkuItemList(data.id, data.android);
                }
                ClientViewConst._setting._empireBankDetail = UnityToAndroid.GoogleGetItemDetail();
            }
        }
    }

    //! ミッション or イベントバトルの判定
    public static bool IsMissionEvent()
    {
        bool isEvent = false;

        bool isMission = ClCvCommonInterface.Instance._clCtrl.IsOpenDailyMission();
        bool isEventBattle = ClCvCommonInterface.Instance._clCtrl.IsOpenEventBattleMission();
        if (isMission
            || isEventBattle)
        {
            isEvent = true;
        }
        else
        {
            isEvent = false;
        }

        return isEvent;
    }
}
