/*
 * Loads the client-view constant data and the attend-reward icon list from JSON text assets into
 * the static ClientViewConst holder, then initialises and activates the root UI controller when
 * one is assigned. On start it mutes all audio when the debug setting turns sound off. It also
 * schedules HandleTimeInterval by method name, so it runs at once and then every second and sends
 * a time-interval event with null arguments. Init must run before other code reads
 * ClientViewConst._data or the icon list.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

//------------------------------
// このゲーム最初のシーン(シーンの入口はここからしかありません)
//------------------------------
public class ClientView : MonoBehaviour
{
    //--■UnityEditor使う時は、RootUi(prefab)化したのを参照セットする必要あり
    public GameObject _rootUi;

    //--セットアップ
    private void Awake()
    {
    }



    //---シーンの開始時に呼び出される「MonoBehaviour」のコールバック
    private void Start()
    {
        //---デバッグ用: サウンドを止める
        if ( RbDebug._setting._isDebug
            && !RbDebug._setting._enableSound )
        {
            // AudioListener.volume is global, so this silences every audio source in the scene.
            AudioListener.volume = 0.0f;
        }

        // 定期的に通知するイベントの設定
        InvokeRepeating( "HandleTimeInterval", 0f, 1f );
    }
    private void Update()
    {
    }
    public void Init( RootUiData rootUiData )
    {
        //--定数データ
        string path         = ResourcesPath.GetDataPath( "ClientViewConstData" );
        TextAsset dataFile  = RbResources.Instance.Load( path, typeof( TextAsset ) ) as TextAsset;
        ClientViewConst._data = JsonReader.Deserialize<ClientViewConstData>( dataFile.text );

        //--AttendReward用の定数データ
        InitAttendRewardIconDataList();
        
        //--RootUiの初期化
        if ( _rootUi != null )
        {
            _rootUi.GetComponent<RootUiCtrl>().Init( null );
            _rootUi.GetComponent<RootUiCtrl>().ActivateAndUpdateAfterMove( rootUiData );
        }
    }
    //--AttendReward用の定数データ初期化メソッド
    private void InitAttendRewardIconDataList()
    {
        string path         = ResourcesPath.GetDataPath( "AttendRewardIconData" );
        TextAsset dataFile  = RbResources.Instance.Load( path, typeof( TextAsset ) ) as TextAsset;

        // The list is replaced rather than appended to, so calling Init again leaves only the
        // entries from the current file.
        ClientViewConst._attendRewardIconDataList = new List<AttendRewardIconData>();

        AttendRewardIconData[] dataList = JsonReader.Deserialize<AttendRewardIconData[]>( dataFile.text );
        foreach ( AttendRewardIconData data in dataList )
        {
            ClientViewConst._attendRewardIconDataList.Add( data );
        }
    }




    //--------------------------
    // コールバック系
    //--------------------------
    //========================================================
    public void HandleTimeInterval()
    {
        ClCvEventMgr.SendTimeIntervalEvent( null );
    }
}
