using java.util;
using bririlin.unity.form;
using bririlin.unity.ui;
using main;
using surface;

namespace form
{
  public partial class MyFormBase : FormBase
  {
    /// <summary>
    /// Each lock is a per-instance field, so two separate MyFormBase objects never share one; they
    /// only serialize threads on the same screen object.
    /// </summary>
    private object SeasonChange_lock = new object();
    private object CallSaveGamen_lock = new object();
    private object SplitText_lock = new object();
    /// <summary>
    /// Instance fields belong to one screen. The static fields below are one copy shared by every
    /// screen, so a value left by one screen is what the next screen sees.
    /// </summary>
    internal IApplication app_;
    internal AppData apdat_;
    internal Canvas canvas_;
    internal FormManager formMan_;
    internal GameView view_;
    internal GamePad pad_;
    internal int update_;
    internal int draw_;
    internal SubForm dialog_;
    internal int result_;
    internal int loopCounter_ = 0;
    /// <summary>
    /// Five fixed labels, valid indexes 0 to 4; an index of 5 or more throws
    /// IndexOutOfRangeException.
    /// </summary>
    private string[] dataNama = { "お茶の間", "マニア層", "テレビ局", "おもちゃ屋", "海外ﾌｧﾝ" };
    internal static int AppliMode = 3;
    /// <summary>
    /// Static counterpart of app_. It stays null until some code assigns it, so reads before that
    /// point get null.
    /// </summary>
    internal static IApplication app = null;
    internal static int TitleMode = 0;
    internal static int TitleMenu = 0;
    internal static int DebugVisNumber = 0;
    public static int DebugCode = 0;
    internal static int DebugSubCode = 0;
    internal static int DebugCheckMode = 0;
    internal static int DebugNextFrame = 0;
    internal static int DebugNextStop = 0;
    internal static int DebugTitle = 0;
    internal static int DebugFaceIndex = 0;
    internal static int DebugBodyIndex = 0;
    internal static int DebugHumanFire = 0;
    internal static int DebugEmulator = 0;
    internal static int DebugBackForm = 0;
    internal static int DebugEventX = 0;
    internal static int DebugFormY = 0;
    internal static int DebugZougakuX = 0;
    internal static int DebugZenkaiMS = 0;
    internal static int DebugHikkosiX = 0;
    internal static int DebugMSMode = 0;
    internal static int DebugMSTime = 0;
    internal static int DebugBodyX = 0;
    internal static int DebugBodyY = 0;
    internal static int PaintNow = 0;
    internal static int CallFukiMode = 0;
    internal static int FukiMax = 0;
    internal static int SaveVersion = 0;
    internal static int ResourceVersion = 0;
    internal static int GameSpeed = 0;
    internal static int GameFrame = 0;
    internal static int SysSpeedLockOff = 0;
    internal static int PanelMode = 0;
    internal static int KeyAnimeT = 0;
    internal static int KeyNext107 = 0;
    internal static int MenuListMax = 0;
    /// <summary>
    /// Starts at -1 rather than 0, so the starting state cannot be confused with a real index 0.
    /// The other fields below that start at -1 keep the same rule.
    /// </summary>
    internal static int PointerIndex = -1;
    internal static int PointerX = 0;
    internal static int PointerY = 0;
    internal static int PointerZenkaiX = 0;
    internal static int PointerZenkaiY = 0;
    internal static int PointerTimeHuman = 0;
    internal static int PointerObjec = 0;
    internal static int PointerMoveTime = 0;
    internal static int FormTime = 0;
    internal static int FormTime2 = 0;
    /// <summary>
    /// Starts at -1 instead of the 0 default, so a test against 0 does not match the starting
    /// state.
    /// </summary>
    internal static int FormUnload = -1;
    public static int TimeDay = 0;
    internal static int GameSeason = 0;
    internal static int NewsDay = 0;
    internal static string NewsTitle = "";
    internal static int NewsMode = 0;
    internal static int NewsNextMode = 0;
    internal static int KaiwaMax = 0;
    internal static int KaiwaTime = 0;
    internal static int KaiwaPage = 0;
    internal static int KaiwaFaceG = 0;
    internal static int KaiwaBodyG = 0;
    internal static int KaiwaMoforiForm = 0;
    internal static int KaiwaNextAction = 0;
    internal static int KaiwaNextShikin = 0;
    internal static int KaiwaNextShikinMode = 0;
    /// <summary>
    /// No initializer, so this is null until assigned, unlike NewsTitle and the other strings that
    /// start as "". String concatenation treats null as empty, but .Length or a method call on it
    /// throws NullReferenceException.
    /// </summary>
    internal static string KaiwaName;
    internal static int TextLineMax = 0;
    /// <summary>
    /// These are long while most counters here are int, so values past int.MaxValue (2,147,483,647)
    /// fit in them.
    /// </summary>
    internal static long Time1 = 0L;
    internal static long Time2 = 0L;
    internal static long Time3 = 0L;
    internal static long Time4 = 0L;
    internal static long Time5 = 0L;
    internal static long Time6 = 0L;
    internal static long TempTime0 = 0L;
    internal static long TempTime1 = 0L;
    internal static long TempTime2 = 0L;
    internal static long TempTime3 = 0L;
    internal static string InfoPopText = "";
    internal static int InfoPopIcon = 0;
    internal static int InfoPopTime = 0;
    /// <summary>
    /// Per-instance and null until assigned; indexing it first throws NullReferenceException.
    /// </summary>
    internal int[] drawWindow_tmp;
    public static int CameraX = 0;

    public static int CameraY = 0;
    internal static int KikakuUpIndex = 0;
    internal static int KikakuUpTime = 0;
    internal static int KikakuUpRizumu = 0;
    internal static int KikakuUpWait = 0;
    internal static int KikakuUpEnd = 0;
    internal static int KikakuUpKaisu = 0;
    internal static int KikakuUpNext = 0;
    internal static int KikakuUpMode = 0;
    internal static int KikakuUpPower = 0;
    internal static int KikakuPowerPer = 0;
    internal static int GaichuPoint = 0;
    internal static int GaichuUpEnd = 0;
    internal static int GaichuEndTime = 0;
    internal static string GaichuComment = "";
    internal static int TenantIndex = 0;
    internal static int TenantMax = 0;
    /// <summary>
    /// Fields without an initializer, such as SetubiMax, TVMax and ButaiMax, start at 0 by language
    /// default, the same as an explicit "= 0".
    /// </summary>
    internal static int SetubiMax;
    internal static int SetubiIndex = 0;
    internal static int SetubiObMax;
    internal static int SkillMax = 14;
    internal static int SkillLevelMax = 1;
    internal static int ZyuminMax = 0;
    /// <summary>
    /// Starts at -1 like PointerIndex, so index 0 stays a real selection.
    /// </summary>
    internal static int ZyuminIndex = -1;
    internal static int LevelKyuyoUp = 0;
    internal static int EduMax = 0;
    internal static int EduIndex = 0;
    internal static int EduBackForm = 400;
    internal static int EduKekka = 0;
    internal static int SeiyuMax = 0;
    internal static int SeiyuIndex = 0;
    internal static int TVMax;
    internal static int TVIndex;
    internal static int TVHosuyu = 0;
    internal static int TVSichoHosuyu = 0;
    internal static int TVKazuHosuyu = 0;
    internal static int ButaiMax;
    internal static int ButaiIndex;
    internal static int SyuzinkoMax;
    internal static int SyuzinkoIndex;
    internal static int GensakuMax;
    internal static int GensakuIndex;
    internal static int NewHeroFaceX = 0;
    internal static int NewHeroBodyX = 0;
    internal static int NewHeroFaceIndex = 0;
    internal static int NewHeroBodyIndex = 0;
    internal static int SysHeroProjectMax = 0;
    internal static int NewHeroFSMax = 0;
    internal static int NewHeroBSMax = 0;
    internal static int SigotoMax = 0;
    internal static int SigotoIndex = 0;
    internal static int HeroListMax = 0;
    internal static int HeroMax = 0;
    internal static int HeroStudioMakeMax = 0;
    internal static int HeroIndex = 0;
    internal static int SeikakuPoint = 0;
    internal static int SetteiMax = 0;
    internal static int SetteiIndex = 0;
    internal static int SetteiTempMax = 0;
    internal static int BodyFaceMax = 0;
    internal static int PreLoadSlot = -1;
    /// <summary>
    /// SoundBGM and SoundNextBGM both start at -1 rather than 0, so the start state differs from an
    /// id of 0.
    /// </summary>
    internal static int SoundBGM = -1;
    internal static int SetDrawWall = 0;
    internal static int PointingDevicePower = 0;
    internal static int SoundNextBGM = -1;
    internal static int SoundOffBGM = 0;
    internal static int KirokuLoad = -1;
    internal static int KidouKaisuu = 0;
    internal static int SaveNowLoad = 0;
    internal static int ResourseDownload = 0;
    internal static int HelpX = 0;
    internal static int EduTimeNow = 0;
    internal static int EduTimeMax = 0;
    internal static int ChosenMode = 0;
    internal static int ChosenData = 0;
    internal static int ChosenHiyou = 0;
    internal static int ChosenSuccess = 0;
    internal static int SishaTime = 0;
    internal static int SishaStopOn = 0;
    internal static int SishaStopTime = 0;
    internal static int SishaFuki = 0;
    internal static int SishaZyumin = 0;
    internal static int TokutenTemp = 0;
    internal static int EventSuzi = 0;
    internal static int EventSuzi2 = 0;
    internal static int EventMax = 0;
    internal static int EventTime = 0;
    internal static int EventModoriForm = 0;
    internal static int EventTextTime = 0;
    internal static int EventNextGraph = 0;
    internal static int EventNextShikin = 0;
    internal static int EventNextShikinMode = 0;
    internal static int EventNextLoad = 10;
    internal static int EventActionMode = 0;
    internal static int EventHyozyo = 0;
    internal static int EventYesNo = 0;
    internal static int MainGetData = 0;
    internal static int EventObjecMode = 0;
    internal static int EventJumpPower = 0;
    internal static int EventJumpY = 0;
    internal static int EventJumpMode = 0;
    internal static int EventJumpTime = 0;
    internal static int EventHisyoSpin = 0;
    internal static int EventGraphic = 0;
    internal static int EventSetubi = 0;
    internal static int EventButai = 0;
    internal static int EventHero = 0;
    internal static int EventIrai = 0;
    internal static int EventFuki = 0;
    internal static int EventMiniYorokobi = 0;
    internal static int EventStringCenter = 0;
    internal static int EventGetFace = 0;
    internal static int EventGetBody = 0;
    internal static int KyaraMax = 0;
    internal static int KyaraMotoMax;
    internal static int AwardNextOn = 0;
    internal static int AwardMode = 0;
    internal static int AwardScene = 0;
    internal static int AwardGPKumi = 0;
    internal static int AwardTorofiIndex = 0;
    internal static string AwardText = "";
    internal static int AwardPanelMode = 0;
    internal static int AwardPanelTime = 0;
    internal static int AwardOtherMax = 0;
    internal static int AwardRndIndex = 0;
    internal static int AwardMotoOtherMax;
    internal static int StudioBestWorkKazu = 0;
    internal static int StudioLastWork = 0;
    /// <summary>
    /// StudioUriage is a long, but Shikin is an int. C# arithmetic is unchecked by default, so
    /// Shikin wraps to a negative value past 2,147,483,647 instead of throwing.
    /// </summary>
    internal static long StudioUriage = 0L;
    public static int Shikin = 0;
    internal static int StudioData = 0;
    internal static int StudioTokutenMax = 0;
    internal static int StudioDendou = 0;
    internal static int StudioTimeido = 0;
    internal static int StudioBurando = 0;
    internal static int StudioClear = 0;
    internal static int StudioMovePoint = 0;
    internal static int StudioStaffMax = 0;
    internal static int StudioKakoFan = 0;
    internal static int HenkaBackForm = 0;
    internal static int HenkaMode = 0;
    internal static int StDeskMax = 0;
    internal static int StChairMax = 0;
    internal static int KaikoMode = 0;
    internal static int SaiyoZyumin = 0;
    internal static int BosyuZikkoWeek = 0;
    internal static int BosyuZikkoIndex = 0;
    internal static int BosyuMax = 0;
    internal static int SendenIndex = 0;
    internal static int SendenMax = 0;
    internal static int ItemIndex = 0;
    internal static int ItemMax = 0;
    internal static int KeyFlag = 0;
    internal static int KeyTime = 0;
    internal static int KeyPointerPower = 0;
    internal static int KeyCameraTime = 0;
    internal static int KeyPress = 0;
    internal static int KeyRunOK = 0;
    internal static Font font = null;
    /// <summary>
    /// Private and static, so one size is shared by all screens and only this class can touch it
    /// directly.
    /// </summary>
    private static int fontSize_ = 0;
    internal static int GameStart = 0;
    internal static int GamenInstall = 0;
    internal static int GameInstall = 0;
    internal static int GameDownload = 0;
    internal static int NewGameSet = 0;
    internal static int ImageSizeMax = 0;
    internal static int ImageSizeTotal = 0;
    internal static int DDCount = 0;
    internal static int TimeBarTime = 0;
    internal static string TimeBarString = "";
    internal static int WorkMax = 0;
    internal static int WorkIndex = 0;
    internal static int WorkListMax = 0;
    internal static int AnimeDevHuman = 0;
    internal static int AnimeDevMode = 0;
    internal static int AnimeDevWadai = 0;
    internal static int AnimeDevNinki = 0;
    internal static int AnimeDevSigoto = 0;
    internal static int AnimeDevRenzokuButai = 0;
    internal static int AnimeDevRenzokuSettei = 0;
    internal static int AnimeDevRenzokuZyumin = 0;
    internal static int AnimeDevRenzokuHero = 0;
    internal static int AnimeDevTVIndex = 0;
    internal static int AnimeDevTVZikan = 0;
    internal static int AnimeDevButai = 0;
    internal static int AnimeDevSyuzinko = 0;
    internal static int AnimeDevNow = 0;
    internal static int AnimeDevMax = 0;
    internal static int AnimeDevHiyou = 0;
    internal static int AnimeDevStopTime = 0;
    internal static int AnimeDevHero = 0;
    internal static int DevBallRizumu = 0;
    internal static int DevBallUp = 0;
    internal static int DevBallNext = 0;
    internal static int DevDataGet = 0;
    internal static int HumanIndex = 0;
    internal static int OfficeMode = 0;
    /// <summary>
    /// Two rows of different lengths, 25 and 34 values. Read TEv[0] only with indexes 0 to 24 and
    /// TEv[1] only with 0 to 33. The first row falls from 10 to 0, holds at 0, rises to 4, and
    /// returns to 0. The second row rises from 0 to 7, then falls back to 0 with a second small
    /// rise on the way. This is a per-instance field, so each screen gets its own copy of both
    /// rows.
    /// </summary>
    internal int[][] TEv = { new int[] { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 0, 0, 0, 0, 0, 1, 2, 3, 4, 4, 3, 2, 1, 0 }, new int[] { 0, 0, 1, 1, 2, 2, 3, 4, 4, 5, 5, 6, 6, 7, 7, 6, 5, 4, 3, 2, 1, 1, 1, 2, 3, 3, 3, 3, 2, 2, 1, 1, 0, 0 } };
    internal static int OfficeDeskMax = 0;
    internal static int OfficeX1 = 0;
    internal static int OfficeY1 = 0;
    internal static int OfficeX2 = 0;
    internal static int OfficeY2 = 0;
    internal static int DeskIndex = 0;
    internal static int ObjecMax = 0;
    internal static int ObjecRefresh = 0;
    internal static int ObjecIndex = 0;
    internal static int StatusX = 0;
    internal static int StatusY = 0;
    internal static int MainFormX = 0;
    internal static int MainFormY = 0;
    internal static int MainStatusX = 0;
    internal static int MainStatusY = 0;
    internal static int InfoY = 0;
    internal static int InfoTime = 0;
    internal static int InfoOpen = 0;
    internal static int InfoUpDown = 0;
    internal static int InfoMoveTime = 0;
    internal static int InfoIndex = 0;
    internal static int InfoKuwasikuTime = 0;
    internal static int InfoListMax = 0;
    /// <summary>
    /// Starts at -1, the same as PointerIndex, so no real index is set at start.
    /// </summary>
    internal static int InfoTarget = -1;
    internal static int MainSubY = 0;
    internal static int MainSubArtistIndex = -1;
    internal static int TListMax = 0;
    internal static int ListMax = 0;
    internal static int HumanListMax = 0;
    internal static int ZyuminListMax = 0;
    internal static int TitleTime = 0;
    internal static int TitleBririlinJumpON = 0;
    internal static int TitleBririlinOn = 0;
    internal static int TitleBririlinNew = 0;
    internal static int ModeFormBack = 0;
    /// <summary>
    /// Starts at 11 rather than 0, so code that reads it before anything sets it gets 11.
    /// </summary>
    internal static int MainForm = 11;
    internal static int ModeForm = 0;
    internal static int ModeNoAlpha = 0;
    internal static int RefreshMode = 0;
    internal static int ModeFormZenkai = 0;
    internal static int MainModeZenkai = -1;
    internal static int FormPageMax = 0;
    /// <summary>
    /// FormPageNow starts at 1 while FormPageMax starts at 0, so at start the current page is
    /// higher than the maximum.
    /// </summary>
    internal static int FormPageNow = 1;
    internal static int FormX = 0;
    internal static int FormY = 0;
    internal static int MenuSubX = 0;
    internal static int MenuSubY = 0;
    /// <summary>
    /// Starts at -1, unlike ModeForm and the other mode fields that start at 0.
    /// </summary>
    internal static int ModeMenu = -1;
    internal static int MenuSubTime = 0;
    internal static int ModeCaption = 1;
    internal static int YesNoX = -1;
    internal static string NetRank = "";
    internal static int NetTime = 0;
    internal static int NetPage = 0;
    internal static int NetMode = 0;
    internal static int NetPageNow = 0;
    internal static int NetPageNext = 0;
    internal static int NetPageZibun = 0;
    internal static int NetPageOnZibun = 0;
    internal static int NetPageBackNow = 0;
    internal static int NetPageBackNext = 0;
    internal static int NetPageBackZibun = 0;
    /// <summary>
    /// One generator shared by every screen. All screens draw from a single sequence, and reseeding
    /// it changes the numbers for all of them.
    /// </summary>
    internal static JRandom Rnd = new JRandom();
    internal static int ScratchpadKeyDown = 0;
    internal static int ScratchChangeMode = 0;
    internal static int ErrorTime = 0;
    /// <summary>
    /// Static images start as null, and imgCursorNo starts as null by default. Each one is shared
    /// by all screens, so replacing it in one screen affects every screen that draws it.
    /// </summary>
    internal static Image imgBririlin = null;
    internal static Image imgBririlin2 = null;
    internal static Image imgOff = null;
    internal static Image imgBar = null;
    internal static Image imgKouzi = null;
    internal static Image imgMain = null;
    internal static Image imgCursorNo;
    internal static Image imgIrai = null;
    internal static Image imgDoor = null;
    internal static Image imgFuki = null;
    internal static Image imgFloorOp = null;
    internal static Image imgDataIcon = null;
    internal static Image imgDataIcon2 = null;
    internal static Image imgSkill = null;
    /// <summary>
    /// G has no initializer and G2 is set to null explicitly; both start as null. Being static,
    /// both are one shared drawing target for all screens.
    /// </summary>
    internal static Graphics G;
    internal static Graphics G2 = null;

    /// <summary>
    /// Only passes the id to FormBase; all state above is set by field initializers, which run
    /// before this body.
    /// </summary>
    internal MyFormBase(int id)
      : base(id)
    {
    }
  }
}
