/// <summary>
/// Holds the game's fixed settings and lookup tables: item limits, room and dealing rules, card
/// codes, hand-type multipliers and names, timings, stored-preference keys and chat lines. Nothing
/// here is changed by the class itself; other code reads the values by name or by index. Several
/// arrays are parallel and indexed by hand type from 0 to NiuTypeCnt - 1, so their lengths and
/// order must stay in step.
/// </summary>
public class Config {
	public const int bottomBtnCnt = 5;//底部按钮数量
	public const int maxTiliMinute = 720;
	public const int tiliPrice = 15;
	public const int speedPrice = 1000;
	public const int jiandingPrice = 50;
	public const int showStoneCnt = 10;
    public const int maxInviteNum = 5; //房间最大邀请玩家数
    public const string newUserKey = "xxxxnewuser";//每个玩家第一次插入菜单数据库
    public const string lastSelectMineId = "xxxlastmineid";//用户最后选择的矿区，没有则进入大厅
    public const string lastLoginTime = "xxxxlastLogintime";
    public const string lastLoginUserName = "xxxlastLoginuser";
    public const string lastLoginPass = "xxxlastLoginpwd";

    /// <summary>
    /// Entry i lines up with the Item_ constant of value i. For example, index 2 (Item_BigBread)
    /// holds 99 and index 5 (Item_Stone) holds 50. The array has seven entries, so Item_Max itself
    /// is a valid index.
    /// </summary>
    public static long[] arrItemMaxNum = new long[] { 0, 0, 99, 99, 99, 50, 0 };

    // 物品类型掩码
    public const int BagTypeMask = 10000;
    public const int Item_kuang = 0;      // 矿牌
    public const int Item_Stone = 5;//石头
    public const int Item_SmallBread = 4;
    public const int Item_MidBread = 3;
    public const int Item_BigBread = 2;
    public const int Item_Max = 6;                  // 物品上限 
    public const int BagMaxInitNum = 12;            // 背包初始上限

    /// <summary>
    /// 15 * 60 gives 900 seconds.
    /// </summary>
    public const int RoomValidTime = 15*60;  // 房间失效时间  秒为单位

    public const int RoomIdLen = 6;//房间ID的位数

    public const int PlayerCntMin = 2;       //房间玩家人数 最小2
    public const int PlayerCntMax = 5; //房间玩家人数 2,3,4,5

    public const int FapaiCntTotal = 5;            // 一共要发的牌数
    /// <summary>
    /// Derived from FapaiCntTotal, so it is 4 today and follows any change to the total.
    /// </summary>
    public const int FapaiCnt1 = FapaiCntTotal - 1;                // 正常只发4张
    public const int FapaiCnt2 = 1;                // 百人牛牛要最后一个，但不会翻开

    public const int TotalCardsCnt = 52;           //总共52张牌

    public const int QiangzhuangTime = 6;		   // 抢庄时间（下注剩余6秒）
    public const int JiabeiTime = 6;		   // 加倍时间

    /// <summary>
    /// Each code's hundreds part runs from 1 to 13 and its last two digits from 1 to 4. That gives
    /// 13 × 4 = 52 codes, which must match TotalCardsCnt.
    /// </summary>
    public static int[] Cards = new int[] {
        101, 102, 103, 104,
        201, 202, 203, 204, 
        301, 302, 303, 304, 
        401, 402, 403, 404, 
        501, 502, 503, 504, 
        601, 602, 603, 604, 
        701, 702, 703, 704, 
        801, 802, 803, 804, 
        901, 902, 903, 904, 
        1001, 1002, 1003, 1004, 
        1101, 1102, 1103, 1104, 
        1201, 1202, 1203, 1204, 
        1301, 1302, 1303, 1304 };
    /// <summary>
    /// Both multiplier tables have 18 entries, indexed by the same hand type as SpriteName_NiuName.
    /// Index 10 (牛牛) yields 3 here and 10 in CrazyNiuDoubles.
    /// </summary>
    public static int[] ClassicNiuDoubles = new int[] { 1, 1, 1, 1, 1, 1, 1, 2, 2, 2, 3, 5, 5, 5, 5, 5,5,5 }; // 经典牛牛下标0~n
    public static int[] CrazyNiuDoubles = new int[] { 1, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 16, 17, 18, 19, 20, 25 }; // 疯狂加倍牛牛下标0~n
    /// <summary>
    /// TurnCounts and TurnCosts are parallel: index 0 is 10 rounds for a cost of 1, and index 1 is
    /// 20 rounds for a cost of 2.
    /// </summary>
    public static int[] TurnCounts = new int[]{10, 20 };//设置的轮数
    public static int[] TurnCosts = new int[]{1, 2 };//轮数对应的花费

    /// <summary>
    /// DoubleModeDes and DoubleModeDesShort must keep the same order so one mode index fits both.
    /// </summary>
    public static string[] DoubleModeDes = new string[]{"经典牛牛", "疯狂加倍"};
    public static string[] DoubleModeDesShort = new string[]{"经典", "疯狂"};
    public static string[] PayModeDes = new string[]{"房主付房卡", "大赢家付房卡"};
    public static string[] BankModeDes = new string[]{"抢庄", "轮庄", "固定庄"};

    public static string AppName = "摸金斗牌";
    public static string ADWords = "欢迎加入" + AppName + "，快来和好友一起玩耍吧~";

		// 注意！！！！！！没有牛的索引是0，下注和闲家点数计算是按1开始，所以数组长度要多一个
    public static string[] SpriteName_NiuName = new string[] { "没牛","牛一","牛二","牛三","牛四","牛五","牛六","牛七","牛八","牛九","牛牛","顺子","同花","葫芦","五小牛","五花牛","炸弹","同花顺" };
    /// <summary>
    /// These seven entries correspond, in order, to hand types 11 to 17 in SpriteName_NiuName.
    /// </summary>
    public static string[] SpriteName_SpecialNiu = new string[] { "顺 子","同 花","葫 芦","五小牛","五花牛","炸 弹","同花顺" };

    public const int JuhuaTimeOut = 5;
    public const float SelectBankerTime = 1f;
    public const float SelectBankerSoundInterval = 0.2f;

    public const float FapaiInterval = 0.04f; // 多久发3张牌
    public const float FapaiSingleLength = 0.2f; // 每张牌的距离
    public const int SuanniuLength = 5;
    public const float LiangpaiInterval = 0.7f;   // 相邻两张牌间隔0.7秒
    public const float LiangpaiPostDelay = 1.5f; // 亮牌后面延迟1.5秒播最后一张
    public const float JiesuanSmallTime = 5f; // 抢庄牛牛结算界面保留时间，下局要开始时要显示小结算界面

    /// <summary>
    /// Must equal the length of ClassicNiuDoubles, CrazyNiuDoubles and SpriteName_NiuName.
    /// </summary>
    public const int NiuTypeCnt = 18;    // 牛的类型数量， 因为有一个没牛所以0~17就有18个
    public const int AudioRecordLengthMax = 60;    // 最大录音时长60
    public const int AudioRecordLengthMin = 1;    // 最小录音时长1

    /// <summary>
    /// A .NET tick is 100 ns, so 25,000,000 ticks / Tick2SecFactor gives 2 seconds in integer
    /// division.
    /// </summary>
    public const int Tick2SecFactor = 10000000;      // 时间刻度到秒的换算
    public const int Tick2MSecFactor = 10000;      // 时间刻度到毫秒的换算

    public const string NoticeKey = "notice_store_key"; // 设置公告的PlayerPref
    public const string DefaultHead = "defaulthead";    // 头像

    public const string BgmSettingKey = "bgmsettingkey";
    public const string SoundSettingKey = "soundsettingkey";

    public const string SpriteName_Complete = "V2_Title_ConfigFinish";  // 完成图片索引

    public const int MotionCnt = 54;    // 互动表情数量
    /// <summary>
    /// Must equal the length of QuickChat.
    /// </summary>
    public const int QuickChatCnt = 12;    // 快捷语言数量
    public static string MotionPrefix = "Motion_";
    public static string QuickSoundPrefix = "ChatText_1_";    // 快速聊天语音前缀
    public static string[] QuickChat = new string[] {
			"不好意思，刚接了个电话",
			"房间没满，房主再找几个嘛",
			"爆发吧我的小宇宙，这把我要通吃",
			"哥这庄一柱擎天，稳如泰山啊",
			"别磨蹭了，时间就是金钱",
			"哎呦我滴妈，手气有点旺哈哈",
			"把把都是赢，你咋不上天吶",
			"游戏玩起来，气氛high起来",
			"这...这牌，气的我手直抖",
			"又是垫底儿，今晚我要输的吐血",
			"四五六七八，嘿嘿，要的就是发",
			"放学别走，我要跟你再战三百回合",
    };
}
