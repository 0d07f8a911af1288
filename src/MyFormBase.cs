using java.lang;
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
    /// Form id of every SubForm (BootForm 0, TitleForm 1, GameForm 2, DebugForm 5).
    /// </summary>
    internal const int FORM_SUB = 3;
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
    /// <summary>
    /// Debug settings: DebugMode[0] 1 or more shows the title's debug banner with Param[2] as the
    /// version; DM_On holds the debug menu's ten rows (switches, then BGM and SE numbers 0 to DDBGM
    /// and DDSE, 0 meaning off); DTime2, DTime3 and TempDebugTime are the frame-timing samples
    /// the timing overlay averages.
    /// </summary>
    internal static int[] DebugMode = new int[1];
    internal static string[] Param = new string[3];
    internal static int BririlinServer = 0;
    internal static int[] DM_On = new int[10];
    internal static long[] DTime2 = new long[8];
    internal static long[] DTime3 = new long[8];
    internal static long[] TempDebugTime = new long[4];
    internal static int DebugHumanAlpha = 0;
    internal static int DebugHumanDirec = 0;
    internal static int DebugScrollBar = 0;
    internal static int DebugStatusY = 0;
    internal static int DebugTargetPaint = 0;
    internal static int DebugTargetX = 0;
    internal static int DebugTargetY = 0;
    /// <summary>
    /// Names of the theme combination results CallKumi and the Kumi tables give (0 to 4).
    /// </summary>
    internal static string[] DebugKumiName = new string[5];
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
    internal static int PointerMode = 0;
    internal static int FormTime = 0;
    internal static int FormTime2 = 0;
    /// <summary>
    /// Starts at -1 instead of the 0 default, so a test against 0 does not match the starting
    /// state.
    /// </summary>
    internal static int FormUnload = -1;
    public static int TimeDay = 0;
    /// <summary>
    /// Frames in one TimeDay step. TimeDay counts 4 steps a month and 48 a year. A production
    /// (AnimeDevMax 7500, advanced by one per drawing staff member a frame) then takes the two
    /// starting staff about four months, so the Lite year can air a first work.
    /// </summary>
    internal const int TimeDayWidth = 300;
    /// <summary>
    /// Last TimeDay of the Lite version: 49 is January of year 2, the first value the Lite end
    /// message shows as that month (year TaikenEnd / 48 + 1, month (TaikenEnd - 1) / 4 % 12 + 1).
    /// </summary>
    internal const int TaikenEnd = 49;
    internal static int GameSeason = 0;
    internal static int NewsDay = 0;
    internal static string NewsTitle = "";
    internal static int NewsMode = 0;
    internal static int NewsNextMode = 0;
    internal static int KaiwaNextNews = -1;
    /// <summary>
    /// Text lines of the current talk, page by page. SplitText allocates a fresh array, so these
    /// are not readonly.
    /// </summary>
    internal static string[] KaiwaLine = new string[80];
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
    internal static string[] TextLine = new string[80];
    /// <summary>
    /// Queued on-screen messages, one slot each; a MessageTime of 0 marks a free slot.
    /// </summary>
    internal static string[] MessageText = new string[5];
    internal static int[] MessageIcon = new int[5];
    internal static int[] MessageTime = new int[5];
    internal static int[] MessageMaxTime = new int[5];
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
    /// <summary>
    /// Indexes of the array DrawWindow returns: the window's edges and size, then those of the
    /// box inside it; WNDRET_BOX_END is the array length. WNDFLAG_* are the flag bits: arrows
    /// left and right, and a box drawn inside.
    /// </summary>
    internal const int WNDRET_LEFT = 0;
    internal const int WNDRET_TOP = 1;
    internal const int WNDRET_RIGHT = 2;
    internal const int WNDRET_BOTTOM = 3;
    internal const int WNDRET_WIDTH = 4;
    internal const int WNDRET_HEIGHT = 5;
    internal const int WNDRET_BOX_LEFT = 6;
    internal const int WNDRET_BOX_TOP = 7;
    internal const int WNDRET_BOX_RIGHT = 8;
    internal const int WNDRET_BOX_BOTTOM = 9;
    internal const int WNDRET_BOX_WIDTH = 10;
    internal const int WNDRET_BOX_HEIGHT = 11;
    internal const int WNDRET_BOX_END = 12;
    internal const int WNDFLAG_LEFT_ARW = 1 << 0;
    internal const int WNDFLAG_RIGHT_ARW = 1 << 1;
    internal const int WNDFLAG_BOX = 1 << 2;
    /// <summary>
    /// Height of a window's title bar, the same as SubForm's.
    /// </summary>
    internal const int TITLE_HEIGHT = SubForm.TITLE_HEIGHT;
    /// <summary>
    /// Last speech-bubble number DrawFuki2 draws (the award bubbles go up to 64).
    /// </summary>
    internal const int FUKIDASHI_END = 64;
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
    /// <summary>
    /// Pop-ups of the quality-up game, one slot per work parameter (0 to 4), so GaichuParaTime
    /// and GaichuParaPlus are read with the same index as the slot.
    /// </summary>
    internal static int[] GaichuUpMode = new int[5];
    internal static int[] GaichuUpTime = new int[5];
    internal static int[] GaichuUpY = new int[5];
    internal static int[] GaichuUpIndex = new int[5];
    internal static int[] GaichuParaTime = new int[5];
    internal static int[] GaichuParaPlus = new int[5];
    internal static int TenantIndex = 0;
    internal static int TenantMax = 0;
    /// <summary>
    /// Tenant lots of the office, at most 10 (AddTenant 0 to 9). TenantSetubi is -1 when empty.
    /// </summary>
    internal static int[] TenantX = new int[10];
    internal static int[] TenantY = new int[10];
    internal static int[] TenantObjec = new int[10];
    internal static short[] TenantSetubi = new short[10];
    internal static int[] TenantKouziTime = new int[10];
    /// <summary>
    /// Fields without an initializer, such as SetubiMax, TVMax and ButaiMax, start at 0 by language
    /// default, the same as an explicit "= 0".
    /// </summary>
    internal static int SetubiMax;
    internal static int SetubiIndex = 0;
    /// <summary>
    /// Facility tables, filled by GameForm.NewGamePara. SetubiPointIndex maps a facility's fixed
    /// number to its row; SetubiPointBuild is read by that fixed number.
    /// </summary>
    internal static string[] SetubiName = new string[32];
    internal static string[] SetubiMemo = new string[32];
    internal static int[] SetubiEnabled = new int[32];
    internal static int[] SetubiHiyou = new int[32];
    internal static int[] SetubiPoint = new int[32];
    internal static int[] SetubiPointIndex = new int[32];
    internal static int[] SetubiPointBuild = new int[32];
    internal static int[] SetubiUse = new int[32];
    internal static int[] SetubiUseMax = new int[32];
    internal static int SetubiObMax;
    /// <summary>
    /// Furniture sprites of each facility: SetubiObSetubiP names the facility point, the rest
    /// place a part of imgItem[SetubiObGraph] inside the tenant lot.
    /// </summary>
    internal static int[] SetubiObSetubiP = new int[64];
    internal static int[] SetubiObGraph = new int[64];
    internal static int[] SetubiObX = new int[64];
    internal static int[] SetubiObY = new int[64];
    internal static int[] SetubiObCX = new int[64];
    internal static int[] SetubiObCY = new int[64];
    internal static int[] SetubiObWX = new int[64];
    internal static int[] SetubiObWY = new int[64];
    internal static int[] SetubiObSY = new int[64];
    internal static int SkillMax;
    internal static int SkillLevelMax = 1;
    /// <summary>
    /// Job (skill) tables, SkillMax rows. SkillLvUpData is the data cost by current level,
    /// SkillLevelPoint the parameter gains by level - 1 and parameter, SkillParaPer the percent
    /// each parameter counts for.
    /// </summary>
    internal static string[] SkillName = new string[14];
    internal static int[][] SkillLvUpData = JTool.MakeArray<int[][]>(new int[] { 14, 6 });
    internal static int[][][] SkillLevelPoint = JTool.MakeArray<int[][][]>(new int[] { 14, 5, 5 });
    internal static int[][] SkillParaPer = JTool.MakeArray<int[][]>(new int[] { 14, 5 });
    internal static int ZyuminMax = 0;
    /// <summary>
    /// Starts at -1 like PointerIndex, so index 0 stays a real selection.
    /// </summary>
    internal static int ZyuminIndex = -1;
    /// <summary>
    /// Resident (staff candidate) tables, up to 100 rows, filled by GameForm.NewGamePara.
    /// ZyuminPointIndex maps a resident's fixed number to its row. Parameters are 5 per row
    /// (0 to 4), skill levels one per job.
    /// </summary>
    internal static string[] ZyuminName = new string[100];
    internal static string[] ZyuminMemo = new string[100];
    internal static int[] ZyuminFace = new int[100];
    internal static int[] ZyuminBody = new int[100];
    internal static int[] ZyuminEnabled = new int[100];
    internal static int[] ZyuminRank = new int[100];
    internal static int[] ZyuminKeiyaku = new int[100];
    internal static int[] ZyuminKyuyo = new int[100];
    internal static int[] ZyuminLikeSkill = new int[100];
    internal static sbyte[] ZyuminSkillIndex = new sbyte[100];
    internal static sbyte[][] ZyuminSkillLevel = JTool.MakeArray<sbyte[][]>(new int[] { 100, 14 });
    internal static short[][] ZyuminParaNow = JTool.MakeArray<short[][]>(new int[] { 100, 5 });
    internal static int[][] ZyuminEduPlus = JTool.MakeArray<int[][]>(new int[] { 100, 5 });
    /// <summary>
    /// Base stamina; ZyuminTairyokuMax_ adds the facility bonus to it.
    /// </summary>
    internal static int[] ZyuminTairyokuMax = new int[100];
    internal static short[] ZyuminTairyokuNow = new short[100];
    internal static int[] ZyuminSuperEduMax = new int[100];
    internal static short[] ZyuminNextWeek = new short[100];
    internal static short[] ZyuminHuman = new short[100];
    internal static int[][] ZyuminHaveStDesk = JTool.MakeArray<int[][]>(new int[] { 100, 16 });
    internal static int[][] ZyuminHaveStChair = JTool.MakeArray<int[][]>(new int[] { 100, 16 });
    internal static int[] ZyuminPointIndex = new int[100];
    internal static int[] ZyuminList = new int[100];
    /// <summary>
    /// Staff on the payroll, one per desk (8 at most); -1 marks a freed slot.
    /// </summary>
    internal static short[] StaffZyumin = new short[8];
    internal static int LevelKyuyoUp = 0;
    internal static int EduMax = 0;
    internal static int EduIndex = 0;
    internal static int EduBackForm = 400;
    /// <summary>
    /// Training courses, filled by GameForm.NewGamePara.
    /// </summary>
    internal static string[] EduName = new string[30];
    internal static int[] EduGraph = new int[30];
    internal static int[] EduHiyou = new int[30];
    internal static int[] EduPoint = new int[30];
    internal static int[] EduRank = new int[30];
    internal static int[] EduSuperRnd = new int[30];
    internal static int[] EduTairyoku = new int[30];
    internal static int[][] EduParaPlus = JTool.MakeArray<int[][]>(new int[] { 30, 5 });
    internal static int[][] EduParaMax = JTool.MakeArray<int[][]>(new int[] { 30, 5 });
    internal static int EduKekka = 0;
    internal static int SeiyuMax = 0;
    internal static int SeiyuIndex = 0;
    internal static int TVMax;
    internal static int TVIndex;
    internal static int TVHosuyu = 0;
    internal static int TVSichoHosuyu = 0;
    internal static int TVKazuHosuyu = 0;
    /// <summary>
    /// TV stations, filled by GameForm.NewGamePara. TVLove and TVKirai hold two liked and two
    /// disliked stages; TVOKLove and TVOKKirai record that each has been found out.
    /// </summary>
    internal static string[] TVName = new string[20];
    internal static string[] TVMemo = new string[20];
    internal static int[] TVEnabled = new int[20];
    internal static int[] TVFriend = new int[20];
    internal static int[] TVGraph = new int[20];
    internal static int[] TVIraiGraph = new int[20];
    internal static int[] TVHiyou = new int[20];
    internal static int[] TVKenriHiyou = new int[20];
    internal static int[] TVKeisu = new int[20];
    internal static int[] TVNinzu = new int[20];
    internal static int[] TVPoint = new int[20];
    internal static int[] TVTime = new int[20];
    internal static int[][] TVLove = JTool.MakeArray<int[][]>(new int[] { 20, 2 });
    internal static int[][] TVKirai = JTool.MakeArray<int[][]>(new int[] { 20, 2 });
    internal static int[][] TVOKLove = JTool.MakeArray<int[][]>(new int[] { 20, 2 });
    internal static int[][] TVOKKirai = JTool.MakeArray<int[][]>(new int[] { 20, 2 });
    internal static int ButaiMax;
    internal static int ButaiIndex;
    /// <summary>
    /// Stages, filled by GameForm.NewGamePara. ButaiSetteiKumi rates a stage with a theme.
    /// </summary>
    internal static string[] ButaiName = new string[50];
    internal static int[] ButaiEnabled = new int[50];
    internal static int[] ButaiGraph = new int[50];
    internal static int[] ButaiHiyou = new int[50];
    internal static int[] ButaiNinki = new int[50];
    internal static int[] ButaiTime = new int[50];
    internal static int[][] ButaiSetteiKumi = JTool.MakeArray<int[][]>(new int[] { 50, 100 });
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
    internal static string NewHeroName = "";
    /// <summary>
    /// Hero face and body designs found so far (1), and the theme and level that reveal each.
    /// </summary>
    internal static int[] SysNewHeroFace = new int[DDHeroFaceMax];
    internal static int[] SysNewHeroBody = new int[DDHeroBodyMax];
    internal static short[] NewHeroFaceSetteiIndex = new short[DDHeroFaceMax];
    internal static int[] NewHeroFaceSetteiLevel = new int[DDHeroFaceMax];
    internal static short[] NewHeroBodySetteiIndex = new short[DDHeroBodyMax];
    internal static int[] NewHeroBodySetteiLevel = new int[DDHeroBodyMax];
    internal static int SigotoMax = 0;
    internal static int SigotoIndex = 0;
    /// <summary>
    /// Job offers, filled by GameForm.NewGamePara. SigotoPara is the required value of each
    /// work parameter, SigotoSeikaku the personality each job favours.
    /// </summary>
    internal static string[] SigotoName = new string[50];
    internal static string[] SigotoMemo = new string[50];
    internal static string[] SigotoKatagaki = new string[50];
    internal static int[] SigotoEnabled = new int[50];
    internal static int[] SigotoData = new int[50];
    internal static int[] SigotoHousyu = new int[50];
    internal static int[] SigotoIcon = new int[50];
    internal static int[] SigotoIrai = new int[50];
    internal static int[] SigotoFanIndex = new int[50];
    internal static int[] SigotoFanPlus = new int[50];
    internal static int[] SigotoNextWeek = new int[50];
    internal static short[] SigotoNextWait = new short[50];
    internal static int[][] SigotoPara = JTool.MakeArray<int[][]>(new int[] { 50, 5 });
    internal static int[][] SigotoSeikaku = JTool.MakeArray<int[][]>(new int[] { 50, 5 });
    internal static int HeroListMax = 0;
    internal static int HeroMax = 0;
    internal static int HeroStudioMakeMax = 0;
    internal static int HeroIndex = 0;
    /// <summary>
    /// Hero characters, 40 slots of 8 per page; HeroBody -1 marks an empty slot. Face and body
    /// are zero-based here (AddKyara takes them one-based). HeroSeikaku has 5 personality values.
    /// </summary>
    internal static string[] HeroName = new string[40];
    internal static int[] HeroFace = new int[40];
    internal static int[] HeroBody = new int[40];
    internal static int[] HeroButai = new int[40];
    internal static int[] HeroLevel = new int[40];
    internal static int[] HeroLastDay = new int[40];
    internal static int[] HeroProject = new int[40];
    internal static int[] HeroRankPoint = new int[40];
    internal static int[] HeroTime = new int[40];
    internal static int[] HeroList = new int[40];
    internal static int[][] HeroSeikaku = JTool.MakeArray<int[][]>(new int[] { 40, 5 });
    internal static string[] SeikakuName = new string[5];
    internal static int[] SeikakuUp = new int[5];
    internal static int SeikakuPoint = 0;
    internal static int SetteiMax = 0;
    internal static int SetteiIndex = 0;
    internal static int SetteiTempMax = 0;
    /// <summary>
    /// Themes, filled by GameForm.NewGamePara. SetteiPointIndex maps a theme's fixed number to
    /// its row; SetteiLevel is ten times the shown level, so SetteiSeikakuLevel is read by
    /// SetteiLevel / 10 (0 to 4). Row 0 stands for "no theme".
    /// </summary>
    internal static string[] SetteiName = new string[100];
    internal static int[] SetteiEnabled = new int[100];
    internal static int[] SetteiLevel = new int[100];
    internal static int[] SetteiNinki = new int[100];
    internal static int[] SetteiPoint = new int[100];
    internal static int[] SetteiPointIndex = new int[100];
    internal static int[] SetteiEduPoint = new int[100];
    internal static int[] SetteiSkillLevel = new int[100];
    internal static int[] SetteiSkillPoint = new int[100];
    internal static int[] SetteiTempUse = new int[100];
    internal static int[] SetteiHaveSeikaku = new int[100];
    internal static int[][] SetteiNeedSeikaku = JTool.MakeArray<int[][]>(new int[] { 100, 2 });
    internal static int[] SetteiSeikakuLevel = new int[5];
    internal static int[][] SetteiSetteiKumi = JTool.MakeArray<int[][]>(new int[] { 100, 100 });
    /// <summary>
    /// Encyclopedia flags: a stage, theme or job seen at least once.
    /// </summary>
    internal static int[] SysButaiZiten = new int[50];
    internal static int[] SysSetteiZiten = new int[100];
    internal static int[] SysSigotoZiten = new int[50];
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
    /// <summary>
    /// Per sound kind (0 BGM, 1 SE): volume setting and the last id started.
    /// </summary>
    internal static int[] SoundVolume = new int[2];
    internal static int[] SoundZenkai = new int[2];
    internal static int KirokuLoad = -1;
    /// <summary>
    /// High scores: 0 most viewers of one anime, 1 most funds by year 20.
    /// </summary>
    internal static string[] KirokuName = new string[2];
    internal static long[] KirokuSuzi = new long[2];
    internal static int[] KirokuTouroku = new int[2];
    internal static int KidouKaisuu = 0;
    internal static int SaveNowLoad = 0;
    internal static int ResourceDownload = 0;
    internal static int HelpX = 0;
    internal static int[] HelpTalk = new int[32];
    internal static int[] HelpFace = new int[3];
    internal static int[] HelpBody = new int[3];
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
    /// <summary>
    /// Event queue: EventMode 0 is a free slot; EventTemp and EventTemp2 are its arguments.
    /// </summary>
    internal static short[] EventMode = new short[10];
    internal static int[] EventTemp = new int[10];
    internal static int[] EventTemp2 = new int[10];
    /// <summary>
    /// One-shot event counters, read by fixed index up to 29.
    /// </summary>
    internal static int[] EventCall = new int[30];
    internal static int[] EventParaUp = new int[5];
    internal static string EventCaption = "";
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
    /// <summary>
    /// Characters in the popularity poll: the built-in ones first (KyaraMotoMax), then the
    /// studio's heroes (KyaraZisya is the hero slot, -1 for the built-in ones). KyaraRank and
    /// KyaraTen hold the top 5 of each of the 4 categories named by RankName.
    /// </summary>
    internal static string[] KyaraName = new string[80];
    internal static int[] KyaraFace = new int[80];
    internal static int[] KyaraBody = new int[80];
    internal static int[] KyaraZisya = new int[80];
    internal static int[] KyaraTokuten = new int[80];
    internal static int[][] KyaraSeikaku = JTool.MakeArray<int[][]>(new int[] { 80, 5 });
    internal static int[][] KyaraRank = JTool.MakeArray<int[][]>(new int[] { 5, 4 });
    internal static int[][] KyaraTen = JTool.MakeArray<int[][]>(new int[] { 5, 4 });
    internal static string[] RankName = new string[4];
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
    /// <summary>
    /// The five trophies of the award show, with the last five winners of each, and the other
    /// studios' anime names that can win (AwardZyusyoWork -n - 1 means AwardOtherName[n]).
    /// </summary>
    internal static string[] TorofiName = new string[5];
    internal static int[] TorofiSyokin = new int[5];
    internal static int[] TorofiGraph = new int[5];
    internal static int[] TorofiZyusyoMax = new int[5];
    internal static string[][] TorofiZyusyoName = JTool.MakeArray<string[][]>(new int[] { 5, 5 });
    internal static int[][] TorofiZyusyoTimeDay = JTool.MakeArray<int[][]>(new int[] { 5, 5 });
    internal static int[] AwardZyusyoWork = new int[5];
    internal static string[] AwardOtherName = new string[50];
    internal static int[] AwardFukiIndex = new int[3];
    internal static int[] AwardFukiTime = new int[3];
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
    internal static string StudioName = "";
    internal static string StudioLoveAnime = "";
    internal static string StudioBestWorkName = "";
    /// <summary>
    /// Fans in the five groups of dataNama, and this year's change to them.
    /// </summary>
    internal static int[] StudioFan = new int[5];
    internal static int[] FanHenka = new int[5];
    internal static int[] StudioMaxPara = new int[5];
    /// <summary>
    /// The ten best works kept for the record screen; StudioBestProject -1 marks an empty slot.
    /// </summary>
    internal static string[] StudioBestName = new string[10];
    internal static int[] StudioBestKazu = new int[10];
    internal static int[] StudioBestProject = new int[10];
    /// <summary>
    /// Income and spending by kind (the seven rows of the accounts screen), direction (0 in,
    /// 1 out) and period (0 year, 1 month, 2 week).
    /// </summary>
    internal static int[][][] SyusiList = JTool.MakeArray<int[][][]>(new int[] { 7, 2, 3 });
    internal static int HenkaBackForm = 0;
    internal static int HenkaMode = 0;
    internal static int StDeskMax = 0;
    internal static int StChairMax = 0;
    /// <summary>
    /// Personal desks and chairs staff can buy.
    /// </summary>
    internal static int[] StDeskEnabled = new int[16];
    internal static int[] StDeskGraph = new int[16];
    internal static int[] StDeskHiyou = new int[16];
    internal static int[] StChairEnabled = new int[16];
    internal static int[] StChairGraph = new int[16];
    internal static int[] StChairHiyou = new int[16];
    internal static int KaikoMode = 0;
    internal static int SaiyoZyumin = 0;
    internal static int BosyuZikkoWeek = 0;
    internal static int BosyuZikkoIndex = 0;
    internal static int BosyuMax = 0;
    /// <summary>
    /// Recruiting methods. BosyuPointIndex maps a method's fixed number to its row.
    /// </summary>
    internal static string[] BosyuName = new string[10];
    internal static string[] BosyuMemo = new string[10];
    internal static int[] BosyuEnabled = new int[10];
    internal static int[] BosyuHiyou = new int[10];
    internal static int[] BosyuNinzu = new int[10];
    internal static int[] BosyuRank = new int[10];
    internal static int[] BosyuWeek = new int[10];
    internal static int[] BosyuPointIndex = new int[10];
    internal static int SendenIndex = 0;
    internal static int SendenMax = 0;
    /// <summary>
    /// Promotions; SendenFanPlus is the fan change for each of the five groups.
    /// </summary>
    internal static string[] SendenName = new string[30];
    internal static string[] SendenMemo = new string[30];
    internal static int[] SendenHiyou = new int[30];
    internal static int[] SendenIcon = new int[30];
    internal static int[] SendenOffice = new int[30];
    internal static int[] SendenFanMax = new int[30];
    internal static int[][] SendenFanPlus = JTool.MakeArray<int[][]>(new int[] { 30, 5 });
    internal static int ItemIndex = 0;
    internal static int ItemMax = 0;
    internal static string[] ItemName = new string[30];
    internal static string[] ItemMemo = new string[30];
    internal static int[] ItemHave = new int[30];
    internal static int KeyFlag = 0;
    internal static int KeyTime = 0;
    internal static int KeyPointerPower = 0;
    internal static int KeyCameraTime = 0;
    internal static int KeyPress = 0;
    internal static int KeyRunOK = 0;
    /// <summary>
    /// Key names for KeyDown, the held state of each.
    /// </summary>
    internal enum KeyDownName { F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12 }
    internal static int[] KeyDown = new int[12];
    /// <summary>
    /// One flag per number key 0 to 9.
    /// </summary>
    internal static int[] KeyOnNumFlag = new int[10];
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
    /// <summary>
    /// Image counts of the resource files BootForm loads. body.dat keeps bodies at 0 to
    /// DDBodyMax - 1, the face sheet at 101, hero body sheets (56 designs each) from 102, hero
    /// face sheets (84 each) from 105 and the special walkers from 107, so DDHeroBodyMax stays
    /// under 168 and DDHeroFaceMax under 168. The design screens show 18 per page, 9 pages of
    /// faces and 8 of bodies. DDBGM and DDSE count AppData's sound tables.
    /// </summary>
    internal const int DDBillMax = 20;
    internal const int DDButaiEduMax = 8;
    internal const int DDButaiMax = 50;
    internal const int DDBodyMax = 100;
    internal const int DDFaceMax = 100;
    internal const int DDHumanMax = 7;
    internal const int DDHeroBodyMax = 140;
    internal const int DDHeroFaceMax = 160;
    internal const int DDEffectMax = 7;
    internal const int DDItemMax = 8;
    internal const int DDInterfaceMax = 20;
    internal const int DDNumMax = 7;
    internal static readonly int DDBGM = AppData.BGM.Length;
    internal static readonly int DDSE = AppData.SE.Length;
    internal static int TimeBarTime = 0;
    internal static string TimeBarString = "";
    internal static int WorkMax = 0;
    internal static int WorkIndex = 0;
    internal static int WorkListMax = 0;
    /// <summary>
    /// Finished works, 50 slots; when all are used SetWorkHanbai reuses the oldest (WorkDate).
    /// WorkPara has the 5 work parameters, WorkSettei the 2 themes, WorkHanbaiEvent 2 broadcast
    /// events, WorkHanbaiBomb* the 7 bonus slots of AnimeDevBomb*.
    /// </summary>
    internal static string[] WorkName = new string[50];
    internal static int[] WorkEnabled = new int[50];
    internal static int[] WorkDate = new int[50];
    internal static int[] WorkProject = new int[50];
    internal static int[] WorkButai = new int[50];
    internal static int[] WorkTV = new int[50];
    internal static int[] WorkHiyou = new int[50];
    internal static int[] WorkRieki = new int[50];
    internal static int[] WorkSaikoPer = new int[50];
    internal static sbyte[] WorkTokuten = new sbyte[50];
    internal static string[] WorkHeroName = new string[50];
    internal static int[] WorkHeroFace = new int[50];
    internal static int[] WorkHeroBody = new int[50];
    internal static int[] WorkHeroProject = new int[50];
    internal static int[] WorkHanbaiMode = new int[50];
    internal static int[] WorkHanbaiKazu = new int[50];
    internal static int[] WorkHanbaiKingaku = new int[50];
    internal static int[] WorkHanbaiNinki = new int[50];
    internal static int[] WorkHanbaiNinkiLong = new int[50];
    internal static int[] WorkHanbaiLong = new int[50];
    internal static int[] WorkHanbaiBonus = new int[50];
    internal static int[] WorkHanbaiPer = new int[50];
    internal static int[] WorkHanbaiWeek = new int[50];
    internal static int[][] WorkHanbaiBackPer = JTool.MakeArray<int[][]>(new int[] { 50, 10 });
    internal static int[][] WorkHanbaiBackNinzu = JTool.MakeArray<int[][]>(new int[] { 50, 10 });
    internal static int[][] WorkHanbaiBombMode = JTool.MakeArray<int[][]>(new int[] { 50, 7 });
    internal static int[][] WorkHanbaiBombIndex = JTool.MakeArray<int[][]>(new int[] { 50, 7 });
    internal static int[][] WorkHanbaiEvent = JTool.MakeArray<int[][]>(new int[] { 50, 2 });
    internal static int[][] WorkPara = JTool.MakeArray<int[][]>(new int[] { 50, 5 });
    internal static int[][] WorkSettei = JTool.MakeArray<int[][]>(new int[] { 50, 2 });
    internal static int[] WorkList = new int[50];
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
    /// <summary>
    /// The anime in production: its 5 parameters (AnimeParaName), the flags for a parameter that
    /// rose or flared this frame, the 2 themes, 7 bonus slots and its events.
    /// </summary>
    internal static int[] AnimeDevPara = new int[5];
    internal static int[] AnimeDevMovePara = new int[5];
    internal static int[] AnimeDevFirePara = new int[5];
    internal static int[] AnimeDevHighPara = new int[5];
    internal static int[] AnimeDevSettei = new int[2];
    internal static int[] AnimeDevBombMode = new int[7];
    internal static int[] AnimeDevBombIndex = new int[7];
    internal static int[] AnimeDevEvent = new int[10];
    internal static int[] DevParaUpTemp = new int[5];
    internal static string[] AnimeParaName = new string[5];
    internal static int DevBallRizumu = 0;
    internal static int DevBallUp = 0;
    internal static int DevBallNext = 0;
    internal static int DevDataGet = 0;
    internal static int HumanIndex = 0;
    /// <summary>
    /// Walkers on the office floor, HumanMax slots. Positions and path points are ten times the
    /// screen pixels. HumanPList holds a path of route points, HumanAverageX/Y the last 4
    /// positions that are averaged for drawing.
    /// </summary>
    internal const int HumanMax = 16;
    /// <summary>
    /// Largest turn, in degrees, a walker makes in one frame.
    /// </summary>
    internal const int HumanRange = 30;
    /// <summary>
    /// Distance at which a walker counts as on its route point; one frame's step is 7.
    /// </summary>
    internal const int HumanWidthDistan = 7;
    internal static int[] HumanEnabled = new int[HumanMax];
    internal static int[] HumanSyurui = new int[HumanMax];
    internal static short[] HumanZyumin = new short[HumanMax];
    internal static short[] HumanObjec = new short[HumanMax];
    internal static int[] HumanDesk = new int[HumanMax];
    internal static int[] HumanMode = new int[HumanMax];
    internal static int[] HumanTime = new int[HumanMax];
    internal static short[] HumanStop = new short[HumanMax];
    internal static short[] HumanX = new short[HumanMax];
    internal static short[] HumanY = new short[HumanMax];
    internal static short[] HumanZX = new short[HumanMax];
    internal static short[] HumanZY = new short[HumanMax];
    internal static int[] HumanPX = new int[HumanMax];
    internal static int[] HumanPY = new int[HumanMax];
    internal static int[] HumanLastPX = new int[HumanMax];
    internal static int[] HumanLastPY = new int[HumanMax];
    internal static short[] HumanDegree = new short[HumanMax];
    internal static short[] HumanAnime = new short[HumanMax];
    internal static short[] HumanTempAnime = new short[HumanMax];
    internal static int[] HumanWalkLong = new int[HumanMax];
    internal static int[] HumanNowPoint = new int[HumanMax];
    internal static int[] HumanGoalPoint = new int[HumanMax];
    internal static int[] HumanNextGoal = new int[HumanMax];
    internal static int[] HumanPNow = new int[HumanMax];
    internal static int[] HumanPMax = new int[HumanMax];
    internal static int[][] HumanPList = JTool.MakeArray<int[][]>(new int[] { HumanMax, 201 });
    internal static short[][] HumanAverageX = JTool.MakeArray<short[][]>(new int[] { HumanMax, 4 });
    internal static short[][] HumanAverageY = JTool.MakeArray<short[][]>(new int[] { HumanMax, 4 });
    internal static int[] HumanChairTime = new int[HumanMax];
    internal static int[] HumanMeetMode = new int[HumanMax];
    internal static int[] HumanMeetLock = new int[HumanMax];
    internal static short[] HumanMeetZyumin = new short[HumanMax];
    internal static int[] HumanReaction = new int[HumanMax];
    internal static int[] HumanBallMode = new int[HumanMax];
    internal static int[] HumanBallTime = new int[HumanMax];
    internal static int[] HumanBallWait = new int[HumanMax];
    internal static sbyte[] HumanBallIndex = new sbyte[HumanMax];
    internal static int[] HumanBallNumber = new int[HumanMax];
    internal static sbyte[] HumanBallNext = new sbyte[HumanMax];
    internal static sbyte[] HumanBallNextNum = new sbyte[HumanMax];
    internal static int[] HumanFireNow = new int[HumanMax];
    internal static int[] HumanEffectMode = new int[HumanMax];
    internal static int[] HumanEffectTime = new int[HumanMax];
    internal static int[] HumanDrawMekuri = new int[HumanMax];
    internal static int[] HumanDrawProcess = new int[HumanMax];
    internal static sbyte[] HumanStDesk = new sbyte[HumanMax];
    internal static sbyte[] HumanStChair = new sbyte[HumanMax];
    internal static sbyte[][] HumanByte = JTool.MakeArray<sbyte[][]>(new int[] { HumanMax, 1 });
    /// <summary>
    /// Walk frames added to the facing (3 frames per facing, frame 0 standing), and the frames
    /// added to 43 while drawing.
    /// </summary>
    internal static readonly int[] WalkAnime = { 0, 1, 0, 2 };
    internal static readonly int[] DrawAnime = { 0, 1 };
    /// <summary>
    /// Step tables of walkers: 240 entries over 360 degrees, 1.5 degrees each, times 100.
    /// RunHumanWalk reads entry (heading + 90) * 2 / 3, with headings clockwise from east on the
    /// y-down screen (north -90, as Atan2 gives them), so sintbl gives the x step (cosine of the
    /// heading) and costbl the y step (sine of the heading), minus the cosine of the entry.
    /// </summary>
    internal static readonly int[] sintbl = StepTable(false);
    internal static readonly int[] costbl = StepTable(true);
    internal static int OfficeMode = 0;
    /// <summary>
    /// The three offices: names and moving costs.
    /// </summary>
    internal static string[] OfficeName = new string[3];
    internal static int[] HikkosiHiyou = new int[3];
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
    /// <summary>
    /// Desks of the current office (8 at most): place, objects and the walker using each
    /// (-1 when free).
    /// </summary>
    internal static int[] OfficeDeskX = new int[8];
    internal static int[] OfficeDeskY = new int[8];
    internal static int[] DeskObjec = new int[8];
    internal static int[] ChairObjec = new int[8];
    internal static int[] DeskHuman = new int[8];
    internal static int ObjecMax = 0;
    internal static int ObjecRefresh = 0;
    internal static int ObjecIndex = 0;
    /// <summary>
    /// Drawn objects of the office (furniture, tenants, walkers), 100 slots. ObjecOption is
    /// the kind (0 walker, 1 desk, 2 tenant lot, 3 tenant furniture, 4 chair, 5 room furniture,
    /// 6 door); CX, CY, WX, WY are the part of its image. Each object has 2 speech bubbles.
    /// </summary>
    internal static int[] ObjecEnabled = new int[100];
    internal static int[] ObjecVisible = new int[100];
    internal static int[] ObjecOption = new int[100];
    internal static int[] ObjecData = new int[100];
    internal static sbyte[] ObjecGraph = new sbyte[100];
    internal static short[] ObjecX = new short[100];
    internal static short[] ObjecY = new short[100];
    internal static int[] ObjecCX = new int[100];
    internal static int[] ObjecCY = new int[100];
    internal static int[] ObjecWX = new int[100];
    internal static int[] ObjecWY = new int[100];
    internal static int[] ObjecSY = new int[100];
    internal static short[] ObjecZX = new short[100];
    internal static short[] ObjecZY = new short[100];
    internal static int[][] ObjecFukidasiTime = JTool.MakeArray<int[][]>(new int[] { 100, 2 });
    internal static short[][] ObjecFukidasiIndex = JTool.MakeArray<short[][]>(new int[] { 100, 2 });
    internal static short[][] ObjecFukidasiEndTime = JTool.MakeArray<short[][]>(new int[] { 100, 2 });
    internal static int[][] ObjecFukidasiPlus = JTool.MakeArray<int[][]>(new int[] { 100, 2 });
    internal static int[] StudioObjecDoor = new int[2];
    /// <summary>
    /// Route points of the office, by number: desks 0 to 7, 40 to 42, 100 to 115 and the door
    /// 200, kept at ten times the screen pixels like the walkers. TargetCombine lists up to 8
    /// neighbours of each point, TargetKyori the distances.
    /// </summary>
    internal static int[] TargetX = new int[201];
    internal static int[] TargetY = new int[201];
    internal static int[] TargetCombineMax = new int[201];
    internal static short[][] TargetCombine = JTool.MakeArray<short[][]>(new int[] { 201, 8 });
    internal static int[][] TargetKyori = JTool.MakeArray<int[][]>(new int[] { 201, 8 });
    internal static int StatusX = 0;
    internal static int StatusY = 0;
    /// <summary>
    /// The cursor (FormX, FormY, StatusX, StatusY) and page (FormPageNow) SaveForm keeps for each
    /// screen (by ModeForm, 0 to 100) while a sub-screen is open; LoadForm puts them back.
    /// </summary>
    internal static int[] MainFormX = new int[101];
    internal static int[] MainFormY = new int[101];
    internal static int[] MainStatusX = new int[101];
    internal static int[] MainStatusY = new int[101];
    internal static int[] MainFormPageNow = new int[101];
    internal static int InfoY = 0;
    internal static int InfoTime = 0;
    internal static int InfoOpen = 0;
    internal static int InfoUpDown = 0;
    internal static int InfoMoveTime = 0;
    internal static int InfoIndex = 0;
    internal static int InfoKuwasikuTime = 0;
    internal static int InfoListMax = 0;
    /// <summary>
    /// Rows of the info bar: the anime in production or the year's plan, then one per work on
    /// air (up to all 50 work slots), then the "nothing wrong" row.
    /// </summary>
    internal static int[] InfoMode = new int[52];
    internal static int[] InfoData = new int[52];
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
    /// <summary>
    /// General work lists of row numbers (ListMax, TListMax entries), large enough for any table.
    /// </summary>
    internal static int[] List = new int[200];
    internal static int[] TList = new int[200];
    internal static int TitleTime = 0;
    internal static int TitleBririlinJumpON = 0;
    internal static int TitleBririlinOn = 0;
    internal static int TitleBririlinNew = 0;
    /// <summary>
    /// Title-screen mascots, one slot each; a TitleBririlinTime of 0 is a free slot.
    /// </summary>
    internal static int[] TitleBririlinTime = new int[8];
    internal static int[] TitleBririlinMode = new int[8];
    internal static int[] TitleBririlinMove = new int[8];
    internal static int[] TitleBririlinPower = new int[8];
    internal static int[] TitleBririlinJumpY = new int[8];
    internal static int[] TitleBririlinX = new int[8];
    internal static string SoftLabelTemp1 = "";
    internal static string SoftLabelTemp2 = "";
    internal static int ModeFormBack = 0;
    /// <summary>
    /// Starts at 11 rather than 0, so code that reads it before anything sets it gets 11.
    /// </summary>
    internal static int MainForm = 11;
    internal static int MainMode = 0;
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
    /// <summary>
    /// The main menu: MenuList is the entry id of each row, MenuZenkaiY the row last chosen
    /// inside each entry.
    /// </summary>
    internal static int[] MenuList = new int[8];
    internal static int[] MenuZenkaiY = new int[8];
    internal static int[] MenuTime = new int[2];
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
    /// Net ranking rows as received: names and their counts.
    /// </summary>
    internal static string[] NetListName = new string[5];
    internal static string[] NetListKazu = new string[5];
    /// <summary>
    /// Save slots shown by the save menu: studio name and TimeDay of each.
    /// </summary>
    internal static string[] SlotName = new string[3];
    internal static int[] SlotTimeDay = new int[3];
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
    /// Images from the resource files, DD*Max of each, loaded by BootForm.
    /// </summary>
    internal static Image[] imgBill = new Image[DDBillMax];
    internal static Image[] imgBody = new Image[DDBodyMax];
    internal static Image[] imgButai = new Image[DDButaiMax];
    internal static Image[] imgButaiEdu = new Image[DDButaiEduMax];
    internal static Image[] imgEffect = new Image[DDEffectMax];
    internal static Image[] imgEvent = new Image[2];
    internal static Image[] imgFace = new Image[1];
    internal static Image[] imgFloor = new Image[1];
    internal static Image[] imgHeroBody = new Image[DDHeroBodyMax / 56 + 1];
    internal static Image[] imgHeroFace = new Image[DDHeroFaceMax / 84 + 1];
    internal static Image[] imgHuman = new Image[DDHumanMax];
    internal static Image[] imgInterface = new Image[DDInterfaceMax];
    internal static Image[] imgItem = new Image[DDItemMax];
    internal static Image[] imgNum = new Image[DDNumMax];
    internal static Image[] imgTitle = new Image[3];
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
