/*
 * Fills every fixed game table with its starting rows: parameters, jobs, settings, stages, TV
 * stations, work offers, training, recruitment, residents, ads, items, awards, rival works and
 * characters, offices, tenants and staff furniture. Most sections set a count field from a local
 * array's length and loop over it, keeping counts and rows in step. Later sections reuse earlier
 * results: skillPer feeds resident stats, eduPoint feeds settings and training, SetteiMax drives
 * hero design unlocks, and ButaiMax wraps TV preferences. Discovery flags and levels are reset
 * here too, which is why carry-over from the system save must run afterwards.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>ゲームのデータ表を用意する（起動時と新しいゲームの始めに呼ぶ）。
		/// 固定番号（*Point）は行番号と同じにし、*PointIndex はそのまま行を指す。
		/// Enabled は 1＝まだ出ていない、2＝選べる（テレビ局は 3＝放送権あり）。金額は万円</summary>
		public static void NewGamePara()
		{
			int i, j;

			// 作品のパラメータ・性格・ランキング・組み合わせの名前
			string[] para = { "ｽﾄｰﾘｰ", "ｷｬﾗｸﾀｰ", "映像", "音楽", "NGｼｰﾝ" };
			string[] seikaku = { "元気", "知性", "魅力", "クール", "ユーモア" };
			string[] rank = { "総合人気", "かっこいい", "元気いっぱい", "かわいい" };
			string[] kumi = { "普通", "良い", "最高", "いまいち", "最悪" };
			// Each of these lists has five names; RankName has four, so it gets its own loop.
			for (i = 0; i < 5; i++)
			{
				AnimeParaName[i] = para[i];
				SeikakuName[i] = seikaku[i];
				DebugKumiName[i] = kumi[i];
				SeikakuUp[i] = 0;
			}
			for (i = 0; i < 4; i++)
			{
				RankName[i] = rank[i];
			}

			// 職業：0〜3 は誰でも、4〜7 は二つ以上の職業を極めると転職できる（Lv.1〜5）
			string[] skill = { "ｱﾆﾒｰﾀｰ", "脚本家", "作曲家", "ｷｬﾗﾃﾞｻﾞｲﾝ", "演出家", "漫画家", "ﾌﾟﾛﾃﾞｭｰｻｰ", "巨匠" };
			// Rows are jobs and columns the five parameters; a value above 100 marks a strong
			// parameter, which drives both level-up gains and resident starting stats below.
			int[][] skillPer = {
				new int[] { 130, 90, 100, 90, 100 },
				new int[] { 90, 130, 100, 90, 100 },
				new int[] { 90, 90, 110, 130, 100 },
				new int[] { 120, 100, 120, 80, 100 },
				new int[] { 130, 100, 120, 130, 100 },
				new int[] { 120, 130, 120, 100, 100 },
				new int[] { 120, 120, 130, 120, 100 },
				new int[] { 140, 140, 140, 140, 100 } };
			SkillMax = skill.Length;
			for (i = 0; i < SkillMax; i++)
			{
				SkillName[i] = skill[i];
				for (j = 0; j < 5; j++)
				{
					SkillParaPer[i][j] = skillPer[i][j];
				}
				// 今のLvで必要な資料ﾎﾟｲﾝﾄ（Lv.1→2 が [1]）
				for (j = 0; j < 6; j++)
				{
					// The points needed double with each level and double again for advanced jobs
					// 4 to 7, while entries 0 and 5 are 0. Going from Lv.2 to Lv.3 (j=2) costs
					// 5<<2 = 20 for an animator and 40 for a producer.
					SkillLvUpData[i][j] = (j == 0 || j == 5) ? 0 : (5 << j) * (i < 4 ? 1 : 2);
				}
				// Lvアップで伸びる能力：得意な能力（割合100超）は大きく
				for (j = 0; j < 4; j++)
				{
					for (int p = 0; p < 5; p++)
					{
						// The gain per level is 5 for a rate above 100, otherwise 2, times j+1,
						// and the fifth parameter never grows. An animator (130, 90, 100, 90)
						// gains 5, 2, 2, 2, 0 at j=0 and 10, 4, 4, 4, 0 at j=1, since exactly 100
						// does not count as strong.
						SkillLevelPoint[i][j][p] = p == 4 ? 0 : (skillPer[i][p] > 100 ? 5 : 2) * (j + 1);
					}
				}
			}

			// 舞台
			string[] butai = { "学校", "商店街", "宇宙", "異世界", "未来都市", "田舎", "お城", "海", "病院", "魔界", "南の島", "戦場" };
			ButaiMax = butai.Length;
			for (i = 0; i < ButaiMax; i++)
			{
				ButaiName[i] = butai[i];
				// The first four stages start selectable, and stage cost rises by 100 per row from
				// 500.
				ButaiEnabled[i] = i < 4 ? 2 : 1;
				ButaiGraph[i] = i;
				ButaiHiyou[i] = 500 + 100 * i;
				ButaiNinki[i] = i % 6;
				ButaiTime[i] = 0;
				System.Array.Clear(ButaiSetteiKumi[i]);
			}

			// 内容：行0は「なし」。8個は最初から、残りは研修（SetteiEduPoint）で
			// 職業 SetteiSkillPoint が Lv.SetteiSkillLevel 以上の社員が見つける
			string[] settei = { "なし",
				"恋愛", "友情", "魔法", "ロボット", "スポーツ", "ギャグ", "冒険", "推理",
				"ホラー", "料理", "音楽", "アイドル", "忍者", "侍", "戦争", "探偵",
				"怪獣", "幽霊", "動物", "家族", "青春", "部活", "格闘", "変身",
				"超能力", "時間旅行", "海賊", "宝探し", "吸血鬼", "天使", "悪魔", "妖怪",
				"王子様", "お姫様", "執事", "メイド", "兄弟", "姉妹", "幼なじみ", "転校生",
				"生徒会", "不良", "先生", "医者", "警察", "怪盗", "宇宙人", "未来人",
				"人工知能", "サイボーグ", "戦車", "鉄道", "車", "釣り", "野球", "サッカー",
				"テニス", "将棋", "ゲーム", "漫画家", "声優", "芸人", "歌手", "農業",
				"商売", "政治", "歴史", "神話", "伝説", "竜", "騎士", "勇者",
				"魔王", "精霊", "猫", "犬", "鳥", "昆虫", "植物", "天気",
				"旅行", "お祭り", "世界征服", "ヒーロー", "お金持ち", "貧乏", "秘密結社" };
			// Settings take eduPoint[i % 10]; the same ten values are reused directly for the ten
			// training rows below.
			int[] eduPoint = { 0, 1, 2, 3, 9, 4, 5, 6, 7, 8 };
			int[] seikakuLevel = { 20, 40, 60, 80, 99 };
			SetteiMax = settei.Length;
			for (i = 0; i < SetteiMax; i++)
			{
				SetteiName[i] = settei[i];
				SetteiPoint[i] = i;
				SetteiPointIndex[i] = i;
				// Row 0 is never selectable; rows 1 to 8 start available, and the rest start
				// hidden.
				SetteiEnabled[i] = i == 0 ? 0 : i <= 8 ? 2 : 1;
				SetteiLevel[i] = 0;
				SetteiNinki[i] = i * 7 % 6;
				SetteiEduPoint[i] = eduPoint[i % eduPoint.Length];
				// Rows below 60 need one of the basic jobs 0 to 3, while later rows may need any
				// of the eight. The required level is 1 + i/20, so row 45 needs Lv.3.
				SetteiSkillPoint[i] = i < 60 ? i % 4 : i % 8;
				SetteiSkillLevel[i] = 1 + i / 20;
				SetteiTempUse[i] = 0;
				SetteiHaveSeikaku[i] = 0;
				SetteiNeedSeikaku[i][0] = i % 5;
				// Every third row has -1, meaning no second required trait; row 7 needs traits 2
				// and 4.
				SetteiNeedSeikaku[i][1] = i % 3 == 0 ? -1 : (i + 2) % 5;
				System.Array.Clear(SetteiSetteiKumi[i]);
			}
			for (i = 0; i < 5; i++)
			{
				SetteiSeikakuLevel[i] = seikakuLevel[i];
			}
			// 組み合わせ（1＝良い、2＝最高、4＝最悪）：内容どうしは両向き
			int[][] setteiKumi = {
				new int[] { 1, 2, 2 }, new int[] { 3, 33, 1 }, new int[] { 4, 47, 1 }, new int[] { 5, 21, 2 },
				new int[] { 6, 18, 1 }, new int[] { 9, 6, 4 }, new int[] { 12, 61, 2 }, new int[] { 13, 14, 1 },
				new int[] { 8, 16, 1 }, new int[] { 10, 75, 2 }, new int[] { 1, 15, 4 }, new int[] { 71, 72, 2 } };
			for (i = 0; i < setteiKumi.Length; i++)
			{
				// Both [a][b] and [b][a] are written, so the lookup works in either order.
				SetteiSetteiKumi[setteiKumi[i][0]][setteiKumi[i][1]] = setteiKumi[i][2];
				SetteiSetteiKumi[setteiKumi[i][1]][setteiKumi[i][0]] = setteiKumi[i][2];
			}
			int[][] butaiKumi = {
				new int[] { 0, 21, 2 }, new int[] { 0, 1, 1 }, new int[] { 0, 9, 4 }, new int[] { 1, 10, 1 },
				new int[] { 2, 4, 2 }, new int[] { 2, 47, 1 }, new int[] { 3, 3, 2 }, new int[] { 3, 72, 1 },
				new int[] { 4, 49, 1 }, new int[] { 5, 64, 1 }, new int[] { 6, 34, 2 }, new int[] { 7, 27, 2 },
				new int[] { 8, 44, 1 }, new int[] { 9, 73, 2 }, new int[] { 10, 28, 1 }, new int[] { 11, 15, 1 } };
			for (i = 0; i < butaiKumi.Length; i++)
			{
				// Stage pairs are written one way only, indexed by stage first and setting second.
				ButaiSetteiKumi[butaiKumi[i][0]][butaiKumi[i][1]] = butaiKumi[i][2];
			}

			// 主人公のデザイン：1ページ目（18個）は最初から、残りは内容のLvで見つかる
			for (i = 0; i < DDHeroFaceMax; i++)
			{
				SysNewHeroFace[i] = i < 18 ? 1 : 0;
				// The first 18 faces have no requirement. Later faces cycle through settings 1 to
				// SetteiMax-1, and the required level rises by one each full cycle, so face 20
				// needs setting 3 at Lv.1.
				NewHeroFaceSetteiIndex[i] = (short)(i < 18 ? 0 : 1 + (i - 18) % (SetteiMax - 1));
				NewHeroFaceSetteiLevel[i] = i < 18 ? 0 : 1 + (i - 18) / (SetteiMax - 1);
			}
			for (i = 0; i < DDHeroBodyMax; i++)
			{
				SysNewHeroBody[i] = i < 18 ? 1 : 0;
				NewHeroBodySetteiIndex[i] = (short)(i < 18 ? 0 : 1 + (i * 5 + 3) % (SetteiMax - 1));
				// Bodies spread their setting with (i*5+3) modulo SetteiMax-1, and their required
				// level starts at 2 instead of 1.
				NewHeroBodySetteiLevel[i] = i < 18 ? 0 : 2 + (i - 18) / (SetteiMax - 1);
			}
			HeroMax = HeroName.Length;

			// テレビ局：0 は放送権あり、1・2 は放送権を買えば使える、3〜5 は依頼で、6 は映画配給（点 11）
			string[] tv = { "ローカル局", "さくらテレビ", "ひまわり放送", "みなと放送", "全国ネット", "衛星チャンネル", "映画配給" };
			string[] tvMemo = {
				"地元の小さな局。気軽に放送できます",
				"子供向け番組が人気の局です",
				"深夜枠に熱心なファンがいます",
				"話題作を好む勢いのある局です",
				"全国に放送される一番大きな局です",
				"マニア層に強い専門チャンネルです",
				"映画館で公開します。視聴者は無限大です" };
			int[] tvPoint = { 0, 1, 2, 3, 4, 5, 11 };
			int[] tvEnabled = { 3, 2, 2, 1, 1, 1, 1 };
			int[] tvNinzu = { 500000, 2000000, 3000000, 4000000, 8000000, 1500000, 0 };
			int[] tvHiyou = { 200, 500, 700, 1000, 2000, 800, 3000 };
			int[] tvKenri = { 0, 800, 1500, 3000, 8000, 2000, 10000 };
			int[] tvKeisu = { 100, 110, 120, 130, 150, 110, 200 };
			TVMax = tv.Length;
			for (i = 0; i < TVMax; i++)
			{
				TVName[i] = tv[i];
				TVMemo[i] = tvMemo[i];
				TVPoint[i] = tvPoint[i];
				TVEnabled[i] = tvEnabled[i];
				TVNinzu[i] = tvNinzu[i];
				TVHiyou[i] = tvHiyou[i];
				TVKenriHiyou[i] = tvKenri[i];
				TVKeisu[i] = tvKeisu[i];
				TVGraph[i] = i;
				TVIraiGraph[i] = 12 + i;
				TVFriend[i] = 0;
				TVTime[i] = 0;
				for (j = 0; j < 2; j++)
				{
					// Liked stages are two consecutive rows from 2*i, and disliked stages are six
					// rows further on, wrapping at ButaiMax (12). Station 3 likes stages 6 and 7
					// and dislikes 0 and 1.
					TVLove[i][j] = (i * 2 + j) % ButaiMax;
					TVKirai[i][j] = (i * 2 + j + 6) % ButaiMax;
					TVOKLove[i][j] = 0;
					TVOKKirai[i][j] = 0;
				}
			}

			// お仕事：資料ﾎﾟｲﾝﾄ（SigotoData）が 0 のものは下請け制作、それ以外は来客からのオファー
			string[] sigoto = { "CMの下請け", "劇場版の下請け", "ゲームの下請け", "海外の下請け",
				"ゲーム化", "グッズ化", "CD化", "映画化", "海外展開", "コラボカフェ" };
			string[] sigotoMemo = {
				"短いCMアニメの制作を手伝ってほしいそうです。",
				"劇場版アニメの一部を制作してほしいそうです。",
				"ゲームのオープニング映像を作ってほしいそうです。",
				"海外のアニメの制作を手伝ってほしいそうです。",
				"主人公が活躍するゲームを作りたいのです。",
				"主人公のぬいぐるみを売り出したいのです。",
				"主人公が歌うCDを出したいのです。",
				"主人公の映画を作りたいのです。",
				"作品を海外で紹介したいのです。",
				"作品のカフェを開きたいのです。" };
			string[] katagaki = { "広告代理店の担当者", "映画会社の部長", "ゲーム会社の部長", "海外スタジオの社長",
				"ゲーム会社の社長", "おもちゃ会社の部長", "レコード会社の担当者", "映画会社のプロデューサー",
				"海外の代理人", "カフェの店長" };
			int[] sigotoData = { 0, 0, 0, 0, 30, 20, 15, 60, 80, 25 };
			int[] housyu = { 300, 800, 1500, 3000, 1000, 600, 400, 3000, 5000, 800 };
			int[] fanIndex = { 0, 0, 1, 3, 1, 3, 1, 0, 3, 2 };
			SigotoMax = sigoto.Length;
			for (i = 0; i < SigotoMax; i++)
			{
				SigotoName[i] = sigoto[i];
				SigotoMemo[i] = sigotoMemo[i];
				SigotoKatagaki[i] = katagaki[i];
				SigotoData[i] = sigotoData[i];
				SigotoHousyu[i] = housyu[i];
				SigotoEnabled[i] = i < 2 ? 2 : 1;
				// Subcontract rows use icon 0, and offers use 1 + i%5.
				SigotoIcon[i] = sigotoData[i] == 0 ? 0 : 1 + i % 5;
				SigotoIrai[i] = i * 2 % 24;
				SigotoFanIndex[i] = fanIndex[i];
				SigotoFanPlus[i] = 5 + i * 2;
				SigotoNextWeek[i] = 4 + i;
				SigotoNextWait[i] = 0;
				for (j = 0; j < 5; j++)
				{
					// 下請けは各能力の目標値、オファーは主人公に期待する性格
					SigotoPara[i][j] = sigotoData[i] == 0 && j < 4 ? 20 + 20 * i + 10 * (j % 2) : 0;
					SigotoSeikaku[i][j] = sigotoData[i] > 0 && (i + j) % 3 == 0 ? 1 : 0;
				}
			}

			// 研修：EduRank が今の事務所（OfficeMode）以下のものが選べる。点 9 は特訓が起きない
			string[] edu = { "デッサン教室", "シナリオ講座", "音楽教室", "映画鑑賞", "社員旅行",
				"美術館めぐり", "文学全集", "ライブ観賞", "海外留学", "一流スタジオ見学" };
			int[][] eduPlus = {
				new int[] { 3, 0, 1, 0 }, new int[] { 0, 3, 1, 0 }, new int[] { 0, 0, 1, 3 }, new int[] { 1, 1, 2, 0 },
				new int[] { 1, 1, 1, 1 }, new int[] { 4, 0, 3, 0 }, new int[] { 0, 4, 2, 0 }, new int[] { 0, 0, 3, 4 },
				new int[] { 6, 6, 6, 6 }, new int[] { 8, 4, 4, 0 } };
			int[] eduRank = { 0, 0, 0, 0, 0, 1, 1, 1, 2, 2 };
			int[] eduHiyou = { 50, 50, 50, 30, 300, 200, 200, 200, 1000, 800 };
			EduMax = edu.Length;
			for (i = 0; i < EduMax; i++)
			{
				EduName[i] = edu[i];
				EduPoint[i] = eduPoint[i];
				EduRank[i] = eduRank[i];
				EduHiyou[i] = eduHiyou[i];
				EduGraph[i] = i % DDButaiEduMax;
				EduSuperRnd[i] = 5 + eduRank[i] * 3;
				EduTairyoku[i] = 10 + eduRank[i] * 5;
				for (j = 0; j < 5; j++)
				{
					EduParaPlus[i][j] = j < 4 ? eduPlus[i][j] : 0;
					// The cap is the per-session gain times 20 plus 10 per rank; study abroad
					// (gain 6, rank 2) caps at 240 per parameter.
					EduParaMax[i][j] = j < 4 ? eduPlus[i][j] * (20 + eduRank[i] * 10) : 0;
				}
			}

			// スタッフ募集：3〜5 は引越しで出る。BosyuRank の前後の ZyuminRank の人が応募する
			string[] bosyu = { "求人誌", "ネット募集", "専門学校", "業界紙", "ヘッドハント", "スカウト" };
			string[] bosyuMemo = { "新人が集まります", "若手が集まります", "腕のいい人が来ます",
				"経験者が来ます", "実力者を探します", "名人を探し出します" };
			int[] bosyuHiyou = { 100, 300, 800, 1500, 3000, 5000 };
			BosyuMax = bosyu.Length;
			for (i = 0; i < BosyuMax; i++)
			{
				BosyuName[i] = bosyu[i];
				BosyuMemo[i] = bosyuMemo[i];
				BosyuEnabled[i] = i < 3 ? 2 : 1;
				BosyuHiyou[i] = bosyuHiyou[i];
				// Each round brings 1 + i/2 applicants after 2 + i/2 weeks, so rows 0 and 1 bring
				// one applicant after two weeks.
				BosyuNinzu[i] = 1 + i / 2;
				BosyuRank[i] = i;
				BosyuWeek[i] = 2 + i / 2;
				BosyuPointIndex[i] = i;
			}

			// 人材：55〜57 は条件を満たしたときだけ応募する特別な人（ZyuminRank -1）。
			// 新しいゲームは始めの二人（行0・1）で始まるので、主人公を作れるよう行1は ｷｬﾗﾃﾞｻﾞｲﾝ
			int[] firstSkill = { 0, 3, 2, 1 };
			string[] sei = { "佐藤", "鈴木", "高橋", "田中", "伊藤", "渡辺", "山本", "中村", "小林", "加藤",
				"吉田", "山田", "佐々木", "山口", "松本", "井上", "木村", "林", "斎藤", "清水" };
			string[] mei = { "太郎", "花子", "健一", "美咲", "大輔", "由美", "翔太", "愛", "誠", "さくら",
				"拓也", "彩", "直樹", "恵", "亮" };
			string[] zyuminMemo = { "アニメが大好きな新人です", "やる気に満ちた若手です", "経験を積んだ中堅です",
				"業界で評判の実力者です", "名作に関わったベテランです", "伝説と呼ばれる職人です" };
			string[] special = { "星野光", "月島静", "神崎巌" };
			ZyuminMax = 58;
			for (i = 0; i < ZyuminMax; i++)
			{
				// Regular rows cycle through ranks r = i%6, with starting level 1 + r/2 and one of
				// the four basic jobs. Rows 55 to 57 get rank -1, level 5 and jobs 4 to 6 (4 + i -
				// 55).
				int r = i < 55 ? i % 6 : -1;
				int lv = r < 0 ? 5 : 1 + r / 2;
				int s = i < 55 ? firstSkill[i % 4] : 4 + (i - 55);
				ZyuminName[i] = i < 55 ? sei[i % sei.Length] + mei[i * 7 % mei.Length] : special[i - 55];
				ZyuminMemo[i] = i < 55 ? zyuminMemo[r] : "知る人ぞ知る天才です";
				ZyuminFace[i] = i * 3 % DDFaceMax;
				ZyuminBody[i] = i * 7 % DDBodyMax;
				ZyuminPointIndex[i] = i;
				// Every row starts at 2, which is why the first-staff loop in NewGame hires rows 0
				// and 1.
				ZyuminEnabled[i] = 2;
				ZyuminRank[i] = r;
				ZyuminKeiyaku[i] = r < 0 ? 3000 : 100 + 200 * r;
				ZyuminKyuyo[i] = r < 0 ? 2000 : 150 + 150 * r;
				ZyuminSkillIndex[i] = (sbyte)s;
				ZyuminLikeSkill[i] = (i * 3 + 1) % 4;
				ZyuminTairyokuMax[i] = r < 0 ? 500 : 300 + 30 * r;
				ZyuminTairyokuNow[i] = (short)ZyuminTairyokuMax[i];
				ZyuminSuperEduMax[i] = r < 0 ? 3 : 1 + r / 2;
				ZyuminNextWeek[i] = 0;
				System.Array.Clear(ZyuminSkillLevel[i]);
				ZyuminSkillLevel[i][s] = (sbyte)lv;
				for (j = 0; j < 5; j++)
				{
					int v = r < 0 ? 150 : 20 + 15 * r + (i + j * 3) % 10;
					// The base value is v = 20 + 15r + (i+3j)%10, raised by half for parameters
					// the job rates above 100; the fifth parameter is 1 + (i+r)%3, or 4 for the
					// special rows. Row 7 (rank 1, job 1) gets 42 for parameter 0, 35+17 = 52 for
					// parameter 1 and 3 for the fifth.
					ZyuminParaNow[i][j] = (short)(j < 4 ? (skillPer[s][j] > 100 ? v + v / 2 : v) : (r < 0 ? 4 : 1 + (i + r) % 3));
					ZyuminEduPlus[i][j] = 0;
				}
				System.Array.Clear(ZyuminHaveStDesk[i]);
				System.Array.Clear(ZyuminHaveStChair[i]);
				// Every resident owns desk and chair grade 0 from the start.
				ZyuminHaveStDesk[i][0] = 1;
				ZyuminHaveStChair[i][0] = 1;
			}

			// 宣伝：SendenOffice が今の事務所以下のものが選べる。FanPlus は dataNama の5つの層
			string[] senden = { "チラシ配り", "ポスター", "ラジオCM", "雑誌広告", "ネット広告", "テレビCM", "イベント出展", "電車広告" };
			string[] sendenMemo = { "近所の人に知ってもらう", "街で目にとまる", "お茶の間に届く", "マニア層に届く",
				"海外にも届く", "全国のお茶の間に届く", "ファンと直接会える", "たくさんの人の目にとまる" };
			int[] sendenHiyou = { 50, 150, 400, 800, 1500, 3000, 5000, 8000 };
			int[][] fanPlus = {
				new int[] { 2, 0, 0, 0, 0 }, new int[] { 2, 1, 0, 1, 0 }, new int[] { 4, 1, 1, 0, 0 }, new int[] { 0, 5, 1, 1, 0 },
				new int[] { 1, 4, 0, 1, 4 }, new int[] { 8, 2, 4, 2, 0 }, new int[] { 2, 8, 2, 4, 2 }, new int[] { 6, 4, 2, 2, 2 } };
			SendenMax = senden.Length;
			for (i = 0; i < SendenMax; i++)
			{
				SendenName[i] = senden[i];
				SendenMemo[i] = sendenMemo[i];
				SendenHiyou[i] = sendenHiyou[i];
				SendenIcon[i] = i % 6;
				// Ads unlock by office: rows 0 to 3 with the first office, 4 and 5 with the
				// second, 6 and 7 with the third.
				SendenOffice[i] = i < 4 ? 0 : i < 6 ? 1 : 2;
				SendenFanMax[i] = 50 * (i + 1);
				for (j = 0; j < 5; j++)
				{
					SendenFanPlus[i][j] = fanPlus[i][j];
				}
			}

			// アイテム
			string[] item = { "お守り", "招き猫" };
			string[] itemMemo = { "制作がうまくいくお守り", "お客さんを招く縁起物" };
			ItemMax = item.Length;
			for (i = 0; i < ItemMax; i++)
			{
				ItemName[i] = item[i];
				ItemMemo[i] = itemMemo[i];
				ItemHave[i] = 0;
			}

			// アニメデミー賞：発表は 0,1,3,2,4 の順。2 は罰金
			string[] torofi = { "映像賞", "ﾅｲｽｻｳﾝﾄﾞ賞", "ﾀﾞﾒｱﾆｰ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ" };
			// The negative amount at index 2 makes that award a fine rather than a prize.
			int[] syokin = { 300, 500, -300, 800, 3000 };
			for (i = 0; i < 5; i++)
			{
				TorofiName[i] = torofi[i];
				TorofiSyokin[i] = syokin[i];
				TorofiGraph[i] = i;
				TorofiZyusyoMax[i] = 0;
				for (j = 0; j < 5; j++)
				{
					TorofiZyusyoName[i][j] = "";
					TorofiZyusyoTimeDay[i][j] = 0;
				}
			}
			// 他社の作品（0 は授賞式の時に社長の好きなアニメになる）
			string[] other = { "", "きらめき学園", "銀河の果てまで", "魔法のしっぽ", "鋼鉄の巨人",
				"風のささやき", "ネコの大冒険", "夕焼け商店街", "南の島の宝物", "恋する季節" };
			AwardMotoOtherMax = other.Length;
			AwardOtherMax = AwardMotoOtherMax;
			for (i = 0; i < AwardMotoOtherMax; i++)
			{
				AwardOtherName[i] = other[i];
			}

			// 人気投票の他社キャラ（顔と体は主人公のデザイン番号）
			string[] kyara = { "魔法少女ルル", "ロボ太", "剣士レオン", "ネコ丸", "宇宙刑事ジン", "アイドル舞", "博士ノブ", "怪盗ミスト" };
			KyaraMotoMax = kyara.Length;
			KyaraMax = KyaraMotoMax;
			for (i = 0; i < KyaraMotoMax; i++)
			{
				KyaraName[i] = kyara[i];
				KyaraFace[i] = i * 5;
				KyaraBody[i] = i * 4;
				KyaraZisya[i] = -1;
				KyaraTokuten[i] = 0;
				for (j = 0; j < 5; j++)
				{
					// Trait values always fall between 10 and 59.
					KyaraSeikaku[i][j] = 10 + (i * 13 + j * 29) % 50;
				}
			}

			// 事務所と引越し費用（[今の事務所] が次への費用）
			string[] office = { "小型", "中型", "大型" };
			int[] hikkosi = { 3000, 10000, 0 };
			for (i = 0; i < 3; i++)
			{
				OfficeName[i] = office[i];
				HikkosiHiyou[i] = hikkosi[i];
			}

			// テナント：点 0〜18 と、使うと資料が見つかる点 -1 の古本屋（行 19）。
			// 3,5〜9 は中型、10,12〜18 は大型への引越し、11 は来訪イベントで出る
			string[] setubi = { "画材ショップ", "本屋", "ギャラリー", "音響スタジオ", "マッサージ店",
				"ジム", "撮影スタジオ", "図書館", "試写室", "カフェ",
				"ゲームセンター", "転職研究所", "社員食堂", "託児所", "仮眠室",
				"ファンクラブ", "コンビニ", "屋上庭園", "映画館", "古本屋" };
			string[] setubiMemo = { "社員の画力がアップ", "社員のシナリオがアップ", "社員のセンスがアップ", "社員のサウンドがアップ",
				"全員の体力が回復する", "社員の体力の上限がアップ", "制作中の映像がアップ", "制作中のストーリーがアップ",
				"試写会のﾎﾟｲﾝﾄが増える", "社員がくつろげる", "社員がくつろげる", "社員が転職できる",
				"社員の勤務態度がアップ", "社員が安心して働ける", "社員がぐっすり眠れる", "ファンが増えやすくなる",
				"社員がくつろげる", "社員がくつろげる", "作品作りの参考になる", "使うと資料が見つかる" };
			int[] setubiHiyou = { 500, 500, 800, 800, 300, 1500, 2000, 2000, 3000, 1000,
				2000, 5000, 3000, 2000, 2000, 4000, 2500, 3000, 6000, 300 };
			SetubiMax = setubi.Length;
			SetubiObMax = SetubiMax;
			for (i = 0; i < SetubiMax; i++)
			{
				// Rows 0 to 18 use their own index as their fixed point, and the last row gets -1.
				// SetubiPointIndex maps a point back to its row, and point -1 has no entry there.
				int p = i < 19 ? i : -1;
				SetubiName[i] = setubi[i];
				SetubiMemo[i] = setubiMemo[i];
				SetubiPoint[i] = p;
				if (p >= 0)
				{
					SetubiPointIndex[p] = i;
					SetubiPointBuild[p] = 0;
				}
				// Points 0 to 2, point 4 and the -1 shop start available; points 4, 11 and -1 are
				// marked in SetubiUse.
				SetubiEnabled[i] = (p >= 0 && p <= 2) || p == 4 || p == -1 ? 2 : 1;
				SetubiHiyou[i] = setubiHiyou[i];
				SetubiUse[i] = p == 4 || p == 11 || p == -1 ? 1 : 0;
				SetubiUseMax[i] = 0;
				// 家具の絵：テナントの区画に一つずつ
				SetubiObSetubiP[i] = p;
				SetubiObGraph[i] = 2 + i % 3;
				SetubiObX[i] = 4;
				SetubiObY[i] = 4;
				// Furniture images tile four across in 48x40 cells, so row 5 starts at (48, 40).
				SetubiObCX[i] = i % 4 * 48;
				SetubiObCY[i] = i / 4 * 40;
				SetubiObWX[i] = 48;
				SetubiObWY[i] = 40;
				SetubiObSY[i] = 30;
			}

			// 社員の机と椅子：0 は最初から持っているもの
			int[] stHiyou = { 0, 100, 300, 800, 1500, 3000 };
			StDeskMax = stHiyou.Length;
			StChairMax = stHiyou.Length;
			for (i = 0; i < stHiyou.Length; i++)
			{
				// The six desk and chair grades share one price list, and grades 0 to 2 start
				// available.
				StDeskEnabled[i] = i < 3 ? 2 : 1;
				StDeskGraph[i] = i;
				StDeskHiyou[i] = stHiyou[i];
				StChairEnabled[i] = i < 3 ? 2 : 1;
				StChairGraph[i] = i;
				StChairHiyou[i] = stHiyou[i];
			}
		}
	}
}
