/*
 * Builds one process-wide table of localized interface text: 101 rows, each with a key and
 * fourteen translations, looked up by key name or by a `rowIds` value. The private constructor
 * fills `Rows` in the same order as `rowIds`, so a row's list index equals its enum value. All
 * four lookups depend on that match: they turn a name or enum value into an integer and index
 * `Rows` directly, with no search. The nested holder class creates the single instance the first
 * time `Instance` is read, and every later read returns that same object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
 
namespace Google2u{
	/// <summary>
	/// Sealed, and its constructor is private, so `NestedGame` holds the only instance and callers
	/// reach it only through `Instance`. It implements the string and enum lookups through
	/// `GetGenRow`, which hand rows back as `IGoogle2uRow`. `GetRow` returns the same rows typed as
	/// `GameRow`.
	/// </summary>
	public sealed class Game : IGoogle2uDB
	{
		/// <summary>
		/// Reading this property triggers the nested class's type initializer on first use, which
		/// runs the constructor and builds all 101 rows. Every later read returns the same
		/// already-built object without rebuilding the list.
		/// </summary>
		public static Game Instance { get { return NestedGame.instance;} }

		/// <summary>
		/// Holds the key names in the same order as `rowIds` and the constructor's `Add` calls, so
		/// `rowNames[i]` names the row at `Rows[i]`. For example, `rowNames[8]` is "YES",
		/// `rowIds.YES` is 8, and `Rows[8]` is the row added with key "YES". Adding a key means
		/// appending it here, in the enum and in the constructor at the same position.
		/// </summary>
		public string[] rowNames = new string[] { "PINGO_PARK", "MOTORBIKE", "THE_SEAL_IS_OUT", "COME_BACK_NOW", "CLOSE", "DRAG_AND_DROP", "ARE_YOU_SURE", "YES_EXCLAMATION", "YES", "NO", "SELL_PENGUIN", "MENU", "FISH", "THE_GRID_IS_FULL", "PENGUINS", "PARK", "PARKS", "TOYS", "VISITORS_BOOK", "BUY_PUZZLE_PIECE", "NEW", "GEM_STORE", "MISSIONS", "ROULETTE", "SETTINGS", "FREE_GEMS", "VIP_PASS", "VIP_PASS_UPPERCASE", "MEMBERSHIP", "SOUND", "LANGUAGES", "MUSIC", "FX", "CREDITS", "SPIN", "SPIN_AGAIN", "COME_BACK_IN", "TAP", "YOU_FOUND", "TODAYS_FISHING", "NEXT_CATCH", "GEMS", "COINS", "DAILY_MISSIONS", "COMPLETE_MISSIONS_PRIZE", "TIME_LEFT", "ACCELERATE", "MOTORBIKES", "RECIEVE", "PRIZES", "COLLECT", "PENGUINS_LOWERCASE", "PUZZLE_PIECES", "FLOATING_FISHES", "MERGE", "COMPLETED", "CLAIM", "SUBSCRIBE_TO_GET", "MORE_FLOATIES", "DOUBLE_COINS", "REDUCE_SECONDS", "X2_PUZZLE_PIECES", "BETTER_PENGUINS", "X2_FISHERMAN", "GET_10_EVERYDAY", "START_FOR_FREE", "TRIAL_DAYS_FREE", "PER_WEEK", "SHARE", "SECRET_CODES", "HAVE_YOU_GUESSED", "FIND_SOME_THROUGH_OUR", "CHECK_TEXT", "OK", "NO_CONNECTION", "CHECK_YOUR_INTERNET_CONNECT", "NEW_FLOATIE", "WOHOO", "COME_BACK_TOMORROW_FOR_MORE", "TERMS_OF_USE", "PRIVACY_POLICY", "DISCLAIMER_PART_1", "DISCLAIMER_PART_2", "DISCLAIMER_PLAYSTORE", "DISCLAIMER_APPSTORE", "REWARD_IN_24_HOURS", "COMPLETE_OFFER_FREE_GEMS", "MADE_WITH_LOVE", "PUBLISHED_BY", "RECIEVE_GEMS_EVERYDAY", "NEW_PENGUIN", "BABIES_PUZZLE", "KIDS_PUZZLE", "SWIMMERS_PUZZLE", "DREAMERS_PUZZLE", "MEDIEVALS_PUZZLE", "CIRCUS_PUZZLE", "PIRATES_PUZZLE", "ANCIENT_PUZZLE", "WORKERS_PUZZLE", "GAMERS_PUZZLE" };

		/// <summary>
		/// The lookups index this list by enum value, so its order is the contract. Inserting,
		/// removing or reordering an entry, even through this public field after construction,
		/// makes every later key point at a different row. It starts empty and holds 101 rows once
		/// the constructor has finished.
		/// </summary>
		public List<GameRow> Rows=new List<GameRow>();
		/// <summary>
		/// Values run from 0 to 100 with no gaps, one per row, and each value is the index of its
		/// row in `Rows`. The string lookups convert a key name to one of these values through
		/// `Enum.Parse`, so a member's spelling here is the exact, case-sensitive string callers
		/// must pass.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// The first member is 0, and it must name the first row the constructor adds.
			/// </summary>
			PINGO_PARK=0,
			MOTORBIKE=1,
			THE_SEAL_IS_OUT=2,
			COME_BACK_NOW=3,
			CLOSE=4,
			DRAG_AND_DROP=5,
			ARE_YOU_SURE=6,
			YES_EXCLAMATION=7,
			YES=8,
			NO=9,
			SELL_PENGUIN=10,
			MENU=11,
			FISH=12,
			THE_GRID_IS_FULL=13,
			PENGUINS=14,
			PARK=15,
			PARKS=16,
			TOYS=17,
			VISITORS_BOOK=18,
			BUY_PUZZLE_PIECE=19,
			NEW=20,
			GEM_STORE=21,
			MISSIONS=22,
			ROULETTE=23,
			SETTINGS=24,
			FREE_GEMS=25,
			VIP_PASS=26,
			VIP_PASS_UPPERCASE=27,
			MEMBERSHIP=28,
			SOUND=29,
			LANGUAGES=30,
			MUSIC=31,
			FX=32,
			CREDITS=33,
			SPIN=34,
			SPIN_AGAIN=35,
			COME_BACK_IN=36,
			TAP=37,
			YOU_FOUND=38,
			TODAYS_FISHING=39,
			NEXT_CATCH=40,
			GEMS=41,
			COINS=42,
			DAILY_MISSIONS=43,
			COMPLETE_MISSIONS_PRIZE=44,
			TIME_LEFT=45,
			ACCELERATE=46,
			MOTORBIKES=47,
			RECIEVE=48,
			PRIZES=49,
			COLLECT=50,
			PENGUINS_LOWERCASE=51,
			PUZZLE_PIECES=52,
			FLOATING_FISHES=53,
			MERGE=54,
			COMPLETED=55,
			CLAIM=56,
			SUBSCRIBE_TO_GET=57,
			MORE_FLOATIES=58,
			DOUBLE_COINS=59,
			REDUCE_SECONDS=60,
			X2_PUZZLE_PIECES=61,
			BETTER_PENGUINS=62,
			X2_FISHERMAN=63,
			GET_10_EVERYDAY=64,
			START_FOR_FREE=65,
			TRIAL_DAYS_FREE=66,
			PER_WEEK=67,
			SHARE=68,
			SECRET_CODES=69,
			HAVE_YOU_GUESSED=70,
			FIND_SOME_THROUGH_OUR=71,
			CHECK_TEXT=72,
			OK=73,
			NO_CONNECTION=74,
			CHECK_YOUR_INTERNET_CONNECT=75,
			NEW_FLOATIE=76,
			WOHOO=77,
			COME_BACK_TOMORROW_FOR_MORE=78,
			TERMS_OF_USE=79,
			PRIVACY_POLICY=80,
			DISCLAIMER_PART_1=81,
			DISCLAIMER_PART_2=82,
			DISCLAIMER_PLAYSTORE=83,
			DISCLAIMER_APPSTORE=84,
			REWARD_IN_24_HOURS=85,
			COMPLETE_OFFER_FREE_GEMS=86,
			MADE_WITH_LOVE=87,
			PUBLISHED_BY=88,
			RECIEVE_GEMS_EVERYDAY=89,
			NEW_PENGUIN=90,
			BABIES_PUZZLE=91,
			KIDS_PUZZLE=92,
			SWIMMERS_PUZZLE=93,
			DREAMERS_PUZZLE=94,
			MEDIEVALS_PUZZLE=95,
			CIRCUS_PUZZLE=96,
			PIRATES_PUZZLE=97,
			ANCIENT_PUZZLE=98,
			WORKERS_PUZZLE=99,
			/// <summary>
			/// The last member is 100, which gives 101 members, matching the 101 entries in
			/// `rowNames` and the 101 `Add` calls in the constructor.
			/// </summary>
			GAMERS_PUZZLE=100
		};

		/// <summary>
		/// Private, so only the nested holder can run it, and only once. It appends rows in enum
		/// order. Each call passes the key first, and that key string repeats the matching `rowIds`
		/// name. Fourteen text values follow, in the same column order in every row. Reading the
		/// data, that order is English twice, then Spanish, French, Portuguese, Russian, Simplified
		/// Chinese, Traditional Chinese, Japanese, German, Italian, Korean, Thai and Malay.
		/// </summary>
		Game()
		{
			// This is index 0, matching `PINGO_PARK = 0`. Several columns hold the same text
			// because that column's value is identical, not because any value is missing. Every
			// row must still supply all fourteen values after the key.
			Rows.Add(new GameRow("PINGO_PARK", "Pingo Park", "Pingo Park", "Pingo Park", "Pingo Park", "Parque dos Pinguins", "Пингви-парк", "萌企鹅乐园", "企寶樂園", "ピンゴーパーク", "Pingu-Park", "Pingo Park", "핑고파크", "Pingo Park", "Pingo Park"));
			// Index 1. The columns after the key do not share a single term. Some use a general
			// word for the vehicle and others a water-vehicle word, so any code that compares
			// these strings must go by column, not by wording.
			Rows.Add(new GameRow("MOTORBIKE", "Motorbike", "Motorbike", "Moto", "Moto", "Jet ski", "Гидроцикл", "水上摩托", "水上摩托車", "バイク", "Jetboot", "Moto", "오토바이", "มอเตอร์ไซค์", "Motosikal"));
			Rows.Add(new GameRow("THE_SEAL_IS_OUT", "The seal is out searching for penguins and treasures!", "The seal is out searching for penguins and treasures!", "¡La foca salió a buscar pingüinos y tesoros!", "Le phoque cherche des pingouins et des trésors\u00A0!", "A foca saiu para procurar pinguins e tesouros!", "Тюленю не лень: ищет сокровища и пингвинов тюлень!", "海豹正在外面寻找企鹅和宝藏！", "海豹正在外面尋找企鵝和寶藏！", "アザラシがペンギンと宝物を探しているよ！", "Die Robbe ist auf der Suche nach Pinguinen und Schätzen!", "La foca sta cercando pinguini e tesori!", "물개가 펭귄들과 보물을 찾고 있어요!", "แมวน้ำได้มุ่งหน้าออกไปค้นหาเพนกวินและสมบัติ!", "Anjing laut sedang mencari penguin dan harta karun!"));
			// Index 3. Its texts are short exclamations and hold no escapes apart from the French
			// no-break space.
			Rows.Add(new GameRow("COME_BACK_NOW", "Come back now!", "Come back now!", "¡Regresa ahora!", "Reviens vite\u00A0!", "Volte já!", "Скорее заходи в игру!", "快点回来！", "立刻回來！", "今すぐ戻って来て！", "Komm jetzt zurück!", "Torna ora!", "어서 돌아오세요!", "กลับมาเถอะ!", "Kembali sekarang!"));
			Rows.Add(new GameRow("CLOSE", "Close", "Close", "Cerrar", "Fermer", "Fechar", "Закрыть", "关闭", "關", "閉じる", "Schließen", "Chiudi", "닫기", "ปิด", "Tutup"));
			// Index 5. Each value is one sentence without placeholders, so it is shown as written
			// and never combined with a number.
			Rows.Add(new GameRow("DRAG_AND_DROP", "Drag and drop penguins to get coins in exchange", "Drag and drop penguins to get coins in exchange", "Arrastra pingüinos y deposítalos para recibir monedas.", "Fais glisser et lâche des pingouins pour obtenir des pièces", "Arraste e solte pinguins para receber moedas em troca", "Перетащи сюда пингвинов, чтобы получить за них монеты.", "拖放企鹅以换取金币", "拖放企鵝來換取金幣", "ペンギンをドラッグ&ドロップしてコインを手に入れよう", "Ziehe die Pinguine und lasse sie los, um Münzen zu erhalten.", "Trascina e rilascia i pinguini per ricevere monete", "펭귄들을 끌어다 놓고 보답으로 코인을 획득하세요", "ลากแล้ววางเพนกวินเพื่อรับเหรียญ", "Seret dan lepas penguin untuk mendapatkan syiling dalam pertukaran"));
			// The Spanish value ends with a trailing space, and that space is part of the string
			// handed to whatever displays the row.
			Rows.Add(new GameRow("ARE_YOU_SURE", "Are you sure you want to sell your penguin?", "Are you sure you want to sell your penguin?", "¿Estás seguro que quieres vender a tu pingüino? ", "Veux-tu vraiment vendre ton pingouin\u00A0?", "Tem certeza de que quer vender seu pinguim?", "Ты точно хочешь продать этого пингвина?", "你确定要出售企鹅？", "確定要出售你的企鵝嗎？", "本当にペンギンを売ってもいい？", "Möchtest du deinen Pinguin wirklich verkaufen?", "Vuoi davvero vendere il tuo pinguino?", "정말로 펭귄을 파실 건가요?", "คุณแน่ใจหรือไม่ว่าต้องการขายเพนกวิน?", "Anda pasti ingin menjual penguin anda?"));
			// `YES_EXCLAMATION` (index 7) and `YES` (index 8) are separate rows, one with and one
			// without the exclamation mark in most columns. Callers pick the variant by key;
			// nothing strips or adds punctuation.
			Rows.Add(new GameRow("YES_EXCLAMATION", "Yes!", "Yes!", "¡Sí!", "Oui\u00A0!", "Sim!", "Да!", "是的！", "是！", "うん！", "Ja!", "Sì!", "예!", "ใช่!", "Ya!"));
			// The Korean value here is the same as in `YES_EXCLAMATION`, exclamation mark
			// included. The two keys therefore return identical Korean text.
			Rows.Add(new GameRow("YES", "Yes", "Yes", "Sí", "Oui", "Sim", "Да", "是的", "是", "うん", "Ja", "Sì", "예!", "ใช่", "Ya"));
			// Index 9. With index 8 above, this is the pair that `Enum.Parse` would combine for an
			// input such as "YES, NO", as worked through in the string lookup below.
			Rows.Add(new GameRow("NO", "No", "No", "No", "Non", "Não", "Нет", "不", "否", "いいや", "Nein", "No", "아니요", "ไม่", "Tidak"));
			Rows.Add(new GameRow("SELL_PENGUIN", "Sell Penguin", "Sell Penguin", "Vender Pingüino", "Vendre le pingouin", "Vender pinguim", "Продать пингвина", "出售企鹅", "賣企鵝", "ペンギンを売る", "Pinguin verkaufen", "Vendi pinguino", "펭귄 팔기", "ขายเพนกวิน", "Jual Penguin"));
			Rows.Add(new GameRow("MENU", "Menu", "Menu", "Menú", "Menu", "Menu", "Меню", "菜单", "選單", "メニュー", "Menü", "Menu", "메뉴", "เมนู", "Menu"));
			// The Russian value ends with `\n`, so the returned text for that column carries a
			// trailing newline character.
			Rows.Add(new GameRow("FISH", "Fish", "Fish", "Pescar", "Pêcher", "Pescar", "Поймать\n", "钓鱼", "釣魚", "魚", "Angeln", "Pesca", "낚시", "ปลา", "Ikan"));
			// Index 13. The French value uses the no-break space before "!" in the middle of the
			// sentence as well as at the end.
			Rows.Add(new GameRow("THE_GRID_IS_FULL", "The grid is full! Merge penguins to free some space", "The grid is full! Merge penguins to free some space", "¡La cuadrícula está llena! Combina pingüinos para liberar espacio.", "La grille est pleine\u00A0! Fusionne des pingouins pour faire de la place", "As boias estão lotadas! Combine pinguins para liberar espaço", "Мест больше нет! Объедини пингвинов, чтобы стало посвободней.", "游戏区已经满员！融合企鹅以释放一些空间", "格子滿了！組合企鵝釋放一些空間", "マスがいっぱいだ！ペンギンを合体させてもっと空きを作ろう", "Es ist kein Platz mehr! Verschmilz Pinguine, um Platz zu schaffen.", "Nessuno spazio disponibile! Unisci i pinguini per liberare dello spazio", "칸이 가득 찼어요! 펭귄들을 빈 곳으로 병합하세요", "ช่องเต็มแล้ว! รวมเพนกวินเพื่อให้มีที่ว่าง", "Grid sudah penuh! Gabungkan penguin untuk mengosongkan ruang"));
			Rows.Add(new GameRow("PENGUINS", "Penguins", "Penguins", "Pingüinos", "Pingouins", "Pinguins", "Пингвины", "企鹅", "企鵝", "ペンギン", "Pinguine", "Pinguini", "펭귄", "เพนกวิน", "Penguin"));
			Rows.Add(new GameRow("PARK", "Park", "Park", "Parque", "Parc", "Parque", "Парк", "乐园", "樂園", "パーク", "Park", "Parco", "공원", "สวน", "Park"));
			// `PARKS` and `PARK` are separate rows with separate indexes (16 and 15). In several
			// columns both rows hold the same word, so the two keys give identical text there.
			Rows.Add(new GameRow("PARKS", "Parks", "Parks", "Parques", "Parcs", "Parques", "Парки", "乐园", "樂園", "パーク", "Parks", "Parchi", "공원", "สวน", "Park"));
			Rows.Add(new GameRow("TOYS", "Toys", "Toys", "Juguetes", "Jouets", "Brinquedos", "Игрушки", "玩具", "玩具", "おもちゃ", "Spielzeuge", "Giochi", "장난감", "ของเล่น", "Mainan"));
			Rows.Add(new GameRow("VISITORS_BOOK", "Visitors Book", "Visitors Book", "Libreta de Visitantes", "Livre d'or", "Livro de visitas", "Книга посетителей", "访客名册", "訪客簿", "宿帳", "Gästebuch", "Libro ospiti", "방명록", "สมุดผู้เยี่ยมชม", "Buku Pelawat"));
			Rows.Add(new GameRow("BUY_PUZZLE_PIECE", "Tired? Buy a puzzle piece!", "Tired? Buy a puzzle piece!", "¿Cansado? ¡Compra una nueva pieza de rompecabezas!", "Tu en as marre\u00A0? Achète une pièce de puzzle\u00A0!", "Cansou? Compre uma peça de quebra-cabeça!", "Поднадоело? Просто купи деталь!", "累了吗？购买一块拼图吧！", "累了嗎？買一片拼圖！", "つかれた？パズルのピースを買おう！", "Erschöpft? Kauf dir ein Puzzleteil!", "Stanco? Acquista un pezzo di puzzle!", "지쳤나요? 퍼즐 조각을 구매해요!", "เหนื่อยไหม? ซื้อชิ้นส่วนจิ๊กซอว์สิ!", "Penat? Beli cebisan teka-teki!"));
			// Index 20. In a few columns the value is the Latin-script word itself rather than a
			// translation, so those strings are plain ASCII.
			Rows.Add(new GameRow("NEW", "NEW!", "NEW!", "¡NUEVO!", "NOUVEAU\u00A0!", "NOVO!", "НОВИНКА!", "全新！", "新！", "NEW！", "NEU!", "NUOVO!", "NEW!", "ใหม่!", "BARU!"));
			Rows.Add(new GameRow("GEM_STORE", "Gem Store", "Gem Store", "Tienda de Gemas", "Boutique de gemmes", "Loja de Joias", "Магазин камней", "宝石商店", "寶石商店", "ジェムストア", "Juwelenladen", "Negozio gemme", "보석 상점", "ร้านค้าอัญมณี", "Kedai Permata"));
			Rows.Add(new GameRow("MISSIONS", "Missions", "Missions", "Misiones", "Missions", "Missões", "Задания", "任务", "任務", "ミッション", "Aufgaben", "Missioni", "임무", "ภารกิจ", "Misi"));
			Rows.Add(new GameRow("ROULETTE", "Roulette", "Roulette", "Ruleta", "Roulette", "Roleta", "Рулетка", "大转盘", "輪盤", "ルーレット", "Roulette", "Roulette", "룰렛", "รูเล็ต", "Roulette"));
			Rows.Add(new GameRow("SETTINGS", "Settings", "Settings", "Configuración", "Paramètres", "Configurações", "Настройки", "设置", "設定", "設定", "Einstellungen", "Impostazioni", "설정", "การตั้งค่า", "Tetapan"));
			// `FREE_GEMS` is index 25 and stores all-caps text. Upper-case display comes from the
			// data itself; nothing in this class converts case.
			Rows.Add(new GameRow("FREE_GEMS", "FREE GEMS", "FREE GEMS", "GEMAS GRATIS", "GEMMES GRATUITES", "JOIAS GRÁTIS", "КАМНИ ДАРОМ", "免费宝石", "免費寶石", "無料ジェム", "KOSTENLOSE JUWELEN", "GEMME GRATIS", "무료 보석", "อัญมณีฟรี", "PERMATA PERCUMA"));
			Rows.Add(new GameRow("VIP_PASS", "VIP Pass", "VIP Pass", "Pase VIP", "Pass VIP", "Passe VIP", "VIP-пропуск", "VIP通行证", "貴賓證", "VIPパス", "VIP-Pass", "Pass VIP", "VIP 패스", "บัตรผ่าน VIP", "Pas VIP"));
			// `VIP_PASS_UPPERCASE` (27) stores capitalized copies of `VIP_PASS` (26). Columns
			// whose script has no case hold the same text in both rows.
			Rows.Add(new GameRow("VIP_PASS_UPPERCASE", "VIP PASS", "VIP PASS", "PASE VIP", "PASS VIP", "PASSE VIP", "VIP-ПРОПУСК", "VIP通行证", "貴賓證", "VIPパス", "VIP-PASS", "PASS VIP", "VIP 패스", "บัตรผ่าน VIP", "PAS VIP"));
			Rows.Add(new GameRow("MEMBERSHIP", "Membership", "Membership", "Membresía", "Abonnement", "Afiliação", "Абонемент", "会员", "會員", "メンバーシップ", "Mitgliedschaft", "Abbonamento", "멤버십", "การเป็นสมาชิก", "Keahlian"));
			Rows.Add(new GameRow("SOUND", "Sound", "Sound", "Sonido", "Son", "Som", "Звук", "声音", "音量", "音", "Ton", "Suoni", "사운드", "เสียง", "Bunyi"));
			Rows.Add(new GameRow("LANGUAGES", "Languages", "Languages", "Idiomas", "Langues", "Idiomas", "Языки", "语言", "語言", "言語", "Sprachen", "Lingua", "언어", "ภาษา", "Bahasa"));
			Rows.Add(new GameRow("MUSIC", "Music", "Music", "Música", "Musique", "Música", "Музыка", "音乐", "音樂", "音楽", "Musik", "Musica", "음악", "ดนตรี", "Muzik"));
			// Index 32. Several columns keep the short Latin abbreviation instead of a translated
			// word.
			Rows.Add(new GameRow("FX", "FX", "FX", "Efectos", "Effets spéciaux", "Efeitos", "Эффекты", "音效", "音效", "FX", "SFX", "FX", "효과음", "เอฟเฟกต์", "FX"));
			Rows.Add(new GameRow("CREDITS", "Credits", "Credits", "Créditos", "Crédits", "Créditos", "Создатели", "制作组", "製作團隊", "クレジット", "Credits", "Autori", "제작진", "เครดิต", "Kredit"));
			Rows.Add(new GameRow("SPIN", "Spin", "Spin", "Girar", "Lancer la roue", "Girar", "Крути", "旋转", "旋轉", "スピン", "Drehen", "Gira", "스핀", "สปิน", "Putar"));
			Rows.Add(new GameRow("SPIN_AGAIN", "Spin again!", "Spin again!", "¡Gira de nuevo!", "Relancer\u00A0!", "Gire de novo!", "Крути еще раз!", "再次旋转！", "再轉一次！", "またスピン！", "Noch mal drehen!", "Gira ancora!", "다시 돌리기!", "สปินอีกครั้ง!", "Putar lagi!"));
			// Index 36. This and `TIME_LEFT` end in a colon (or a no-break space plus colon in
			// French). The returned string is a label only, and any countdown value is appended
			// elsewhere.
			Rows.Add(new GameRow("COME_BACK_IN", "Come back in:", "Come back in:", "Regresa en:", "Reviens dans\u00A0:", "Volte em:", "Возвращайся через:", "回来倒计时：", "回來時間：", "次のスピンまで:", "Komm wieder in:", "Torna fra:", "돌아올 때까지:", "กลับมาใน:", "Kembali dalam:"));
			Rows.Add(new GameRow("TAP", "Tap!", "Tap!", "¡Toca!", "Touche\u00A0!", "Toque!", "Коснись!", "点击！", "按！", "タップ！", "Tippe!", "Tocca!", "눌러요!", "แตะ!", "Ketik!"));
			Rows.Add(new GameRow("YOU_FOUND", "You found:", "You found:", "Encontraste:", "Tu as trouvé\u00A0:", "Você encontrou:", "Находка:", "你的收获：", "你找到了：", "見つけたもの:", "Du hast gefunden:", "Hai trovato:", "찾아낸 것들:", "คุณพบ:", "Anda menemui:"));
			Rows.Add(new GameRow("TODAYS_FISHING", "Today's fishing schedule", "Today's fishing schedule", "La agenda de pesca del día", "Pêche d'aujourd'hui", "Cronograma da pescaria de hoje", "Расписание рыбалки", "今天的捕鱼安排", "今日釣魚時間表", "今日の釣りスケジュール", "Heutiger Angelplan", "La pesca di oggi", "오늘의 낚시 일정", "เวลาตกปลาในวันนี้", "Jadual memancing hari ini"));
			Rows.Add(new GameRow("NEXT_CATCH", "Next catch", "Next catch", "Siguiente pesca", "Prochaine prise", "Próxima pesca", "Новый улов", "下一次渔获", "下次釣魚", "次のキャッチ", "Nächster Fang", "Prossima pesca", "다음 낚시", "การจับครั้งถัดไป", "Tangkapan seterusnya"));
			Rows.Add(new GameRow("GEMS", "Gems", "Gems", "Gemas", "Gemmes", "Joias", "Камни", "宝石", "寶石", "ジェム", "Juwelen", "Gemme", "보석", "อัญมณี", "Permata"));
			// Index 42. Single-word currency labels like this one and `GEMS` above hold no spaces
			// or escapes to account for.
			Rows.Add(new GameRow("COINS", "Coins", "Coins", "Monedas", "Pièces", "Moedas", "Монеты", "金币", "金幣", "コイン", "Münzen", "Monete", "코인", "เหรียญ", "Syiling"));
			Rows.Add(new GameRow("DAILY_MISSIONS", "Daily Missions", "Daily Missions", "Misiones Diarias", "Missions quotidiennes", "Missões diárias", "Задания дня", "每日任务", "每日任務", "デイリーミッション", "Tägliche Aufgaben", "Missioni giornaliere", "일일 임무", "ภารกิจรายวัน", "Misi Harian"));
			Rows.Add(new GameRow("COMPLETE_MISSIONS_PRIZE", "Complete all missions to win a prize.", "Complete all missions to win a prize.", "Completa todas las misiones para ganar un premio.", "Accomplis toutes les missions pour gagner un prix.", "Conclua todas as missões para ganhar um prêmio.", "Выполни все задания и получи приз.", "完成所有任务，赢得奖励。", "完成所有任務就能贏得獎品。", "すべてのミッションをクリアして賞品を獲得しよう。", "Schließe alle Aufgaben ab, um einen Preis zu gewinnen.", "Completa tutte le missioni per ricevere un premio.", "모든 임무를 완료하고 상품을 획득하세요.", "ทำภารกิจให้เสร็จทั้งหมดเพื่อรับรางวัล", "Selesaikan semua misi untuk memenangi hadiah."));
			Rows.Add(new GameRow("TIME_LEFT", "Time left:", "Time left:", "Tiempo restante:", "Temps restant\u00A0:", "Tempo restante:", "Осталось:", "剩余时间：", "剩餘時間：", "残り時間:", "Verbleibende Zeit:", "Tempo rimasto:", "남은 시간:", "เวลาที่เหลือ:", "Baki masa:"));
			// The `ACCELERATE`, `MOTORBIKES`, `RECIEVE`, `PRIZES`, `COLLECT` and
			// `PENGUINS_LOWERCASE` rows (indexes 46 to 51) hold short fragments. In the Russian
			// column the count nouns begin with "шт." as a unit prefix, and the Korean column
			// splits its phrasing across these rows differently from the other languages.
			Rows.Add(new GameRow("ACCELERATE", "Accelerate", "Accelerate", "Acelerar", "Accélérer", "Acelere", "Ускорить", "加速", "加速", "加速", "Beschleunige", "Accelera", "오토바이", "เร่งความเร็ว", "Pecut"));
			// The key uses the exact spelling stored here. As with every key,
			// `GetRow("MOTORBIKES")` finds it by the enum member name, not by any displayed text.
			Rows.Add(new GameRow("MOTORBIKES", "motorbikes", "motorbikes", "motocicletas", "motos", "jet skis", "шт. гидроциклов", "水上摩托", "水上摩托車", "バイク", "Jetboote", "moto", "개 가속", "มอเตอร์ไซค์", "motosikal"));
			// The key is spelled `RECIEVE`, and callers must pass exactly that spelling. The enum
			// member, the `rowNames` entry and this key string all share it, so changing one
			// without the others breaks the string lookup.
			Rows.Add(new GameRow("RECIEVE", "Recieve", "Recieve", "Recibir", "Gagne", "Receba", "Получить", "获取", "收到", "受け取る", "Erhalte", "Ricevi", "상품", "รับ", "Terima"));
			Rows.Add(new GameRow("PRIZES", "prizes", "prizes", "premios", "des prix", "prêmios", "шт. призов", "奖品", "獎品", "賞品", "Preise", "premi", "개 받기", "รางวัล", "hadiah"));
			Rows.Add(new GameRow("COLLECT", "Collect", "Collect", "Colecciona", "Collectionne", "Colete", "Собрать", "收集", "收集", "集める", "Sammle", "Prendi", "펭귄", "เก็บ", "Kumpulkan"));
			// `PENGUINS_LOWERCASE` (51) differs from `PENGUINS` (14) mainly in letter case.
			// Callers choose between them by key.
			Rows.Add(new GameRow("PENGUINS_LOWERCASE", "penguins", "penguins", "pingüinos", "les pingouins", "pinguins", "шт. пингвинов", "企鹅", "企鵝", "ペンギン", "Pinguine", "pinguini", "마리 받기", "เพนกวิน", "penguin"));
			Rows.Add(new GameRow("PUZZLE_PIECES", "Puzzle pieces", "Puzzle pieces", "Piezas de rompecabezas", "Pièces de puzzle", "Peças de quebra-cabeça", "шт. деталей", "拼图", "拼圖", "パズルのピース", "Puzzleteile", "Pezzi di puzzle", "퍼즐 조각", "ชิ้นส่วนจิ๊กซอว์", "Cebisan teka-teki"));
			Rows.Add(new GameRow("FLOATING_FISHES", "Floating fishes", "Floating fishes", "Peces flotantes", "Poissons flottants", "Peixes boiando", "шт. всплывших рыбок", "漂浮的鱼", "浮魚", "魚釣りゲーム", "Schwimmende Fische", "Pesci galleggianti", "둥둥 뜬 물고기", "ปลาที่ลอยอยู่", "Ikan timbul"));
			Rows.Add(new GameRow("MERGE", "Merge", "Merge", "Combinar", "Fusionner", "Combinar", "Объединить", "融合", "組合", "合体", "Verschmelzen", "Unisci", "병합", "รวม", "Gabung"));
			Rows.Add(new GameRow("COMPLETED", "Completed", "Completed", "Completado", "Accomplie", "Concluída", "Выполнено", "已完成", "完成了", "クリア", "Abgeschlossen", "Completata", "완료", "เสร็จแล้ว", "Selesai"));
			// Index 56, the last of the short mission-screen labels before the subscription texts
			// that follow.
			Rows.Add(new GameRow("CLAIM", "Claim!", "Claim!", "¡Reclamar!", "Récupérer\u00A0!", "Resgatar!", "Забирай!", "领取！", "領取！", "受取済み！", "Abholen!", "Prendi!", "받기!", "เก็บ!", "Tuntut!"));
			Rows.Add(new GameRow("SUBSCRIBE_TO_GET", "Subscribe to get huge bonuses", "Subscribe to get huge bonuses", "Suscríbete para recibir bonos enormes", "Abonne-toi pour obtenir de gros bonus", "Inscreva-se para ganhar bônus imensos", "Подпишись и получай бонусы.", "订购以获取丰厚奖励", "訂用以獲得巨大獎勵", "購読して大きなボーナスをもらおう", "Abonniere, um riesige Boni zu bekommen.", "Abbonati per ricevere enormi bonus", "구독하면 멋진 보너스를 드려요", "สมัครสมาชิกเพื่อรับโบนัสก้อนโต", "Langgan untuk mendapatkan bonus besar"));
			// The English values begin and end with a space, and the Spanish value ends with `\n`.
			// These characters stay in the returned text, so spacing and line breaks around this
			// label come from the string itself.
			Rows.Add(new GameRow("MORE_FLOATIES", " +2 floaties ", " +2 floaties ", " +2 flotadores\n", "+2 flotteurs", "+2 boias", "+2 матраса", "+2浮板", "+2 浮板", "浮き輪 +2", "+2 Schwimminseln", "+2 galleggianti", "튜브 +2", "+2 ห่วงลอยน้ำ", "+2 pelampung"));
			// The English and Spanish values of `DOUBLE_COINS` and `REDUCE_SECONDS` start with a
			// space, while most other columns start directly with text. Layout therefore differs
			// by column unless the caller trims.
			Rows.Add(new GameRow("DOUBLE_COINS", " x2 coins", " x2 coins", " x2 monedas", "pièces x2", "2x moedas", "x2 монеты", "x2金币", "x2 金幣", "コイン x2", "Münzen x2", "x2 monete", "코인 x2", "x2 เหรียญ", "x2 syiling"));
			Rows.Add(new GameRow("REDUCE_SECONDS", " -3 seconds", " -3 seconds", " -3 segundos", "-3\u00A0secondes", "-3 segundos", "-3 секунды", "-3秒", "-3 秒", "-3秒", "-3 Sekunden", "-3 secondi", "시간 -3초", "-3 วินาที", "-3 saat"));
			// Here the Spanish value alone starts with a space, and the English values do not.
			Rows.Add(new GameRow("X2_PUZZLE_PIECES", "x2 puzzle pieces", "x2 puzzle pieces", " x2 piezas de rompecabezas", "pièces de puzzle x2", "2x peças de quebra-cabeça", "x2 детали", "x2拼图", "x2 拼圖", "パズルのピース x2", "Puzzleteile x2", "x2 pezzi di puzzle", "퍼즐 조각 x2", "x2 ชิ้นส่วนจิ๊กซอว์", "x2 cebisan teka-teki"));
			Rows.Add(new GameRow("BETTER_PENGUINS", "better penguins", "better penguins", "mejores pingüinos", "meilleurs pingouins", "pinguins melhores", "пингвины получше", "更高级的企鹅", "更好的企鵝", "もっといいペンギン", "Bessere Pinguine", "pinguini migliori", "상급 펭귄", "เพนกวินที่ดีขึ้น", "penguin lebih baik"));
			Rows.Add(new GameRow("X2_FISHERMAN", "x2 fisherman prizes", "x2 fisherman prizes", "¡x2 premios de pescador!", "prix de pêcheur x2", "2x prêmios de pescador", "x2 рыбацкие призы", "x2渔夫奖品", "x2 漁夫獎", "フィッシャーマン賞 x2", "Anglerpreise x2", "x2 premi del pescatore", "낚시꾼 상품 x2", "x2 รางวัลของชาวประมง", "x2 hadiah nelayan"));
			// The French value puts no-break spaces both between "en" and "10" and before "!", so
			// the number stays with its neighbors when text wraps.
			Rows.Add(new GameRow("GET_10_EVERYDAY", "Get 10 everyday!", "Get 10 everyday!", "¡Recibe 10 todos los días!", "Obtiens-en\u00A010 par jour\u00A0!", "Ganhe 10 todos os dias!", "По 10 каждый день!", "每天获得10颗！", "每天領 10 個！", "毎日10ゲット！", "Hol dir jeden Tag 10!", "Ricevine 10 ogni giorno!", "매일 10개씩 드려요!", "รับ 10 ทุกวัน!", "Dapatkan 10 setiap hari!"));
			Rows.Add(new GameRow("START_FOR_FREE", "Start for free", "Start for free", "Comienza gratis", "Commence gratuitement", "Iniciar de graça", "Попробовать бесплатно", "新人免费", "免費開始", "無料で開始", "Starte kostenlos", "Inizia gratis", "무료로 시작", "เริ่มต้นฟรี", "Mulakan secara percuma"));
			// The English values end with a space after "then", while the other columns end
			// without one. Text that appends a price after this value gets a separating space only
			// in the English columns.
			Rows.Add(new GameRow("TRIAL_DAYS_FREE", "3 days free trial, then ", "3 days free trial, then ", "3 días de prueba gratis, luego", "3\u00A0jours d'essai gratuit, puis", "3 dias de avaliação gratuita; após:", "Бесплатно на 3 дня, затем", "免费试玩3天，之后", "3 天免費試用，之後", "3日間無料トライアル", "3 Tage kostenlose Probezeit, dann", "3 giorni di prova gratuita, poi", "무료 체험 3일 후, 매주", "ลองเล่นฟรี 3 วัน จากนั้น", "Percubaan percuma 3 hari, kemudian"));
			// The English and Spanish values start with a space, and the Korean value is the empty
			// string. A lookup for that column returns empty text rather than null. Values in the
			// other columns begin directly with text.
			Rows.Add(new GameRow("PER_WEEK", " per week", " per week", " por semana", "par semaine", "por semana", "в неделю", "每周", "/每週", "その後1週あたり", "wöchentlich", "a settimana", "", "ต่อสัปดาห์", "seminggu"));
			Rows.Add(new GameRow("SHARE", "Share", "Share", "Compartir", "Partager", "Compartilhar", "Поделиться", "分享", "分享", "共有", "Teilen", "Condividi", "공유", "แชร์", "Kongsi"));
			Rows.Add(new GameRow("SECRET_CODES", "Secret Codes", "Secret Codes", "Códigos Secretos", "Codes secrets", "Códigos secretos", "Секретные коды", "密码", "密碼", "シークレットコード", "Geheimcodes", "Codici segreti", "비밀 코드", "รหัสลับ", "Kod Rahsia"));
			Rows.Add(new GameRow("HAVE_YOU_GUESSED", "Have you guessed a secret code?", "Have you guessed a secret code?", "¿Has adivinado un código secreto?", "Tu as deviné le code secret\u00A0?", "Já adivinhou um código secreto?", "Думаешь, что знаешь секретный код?", "你猜到密码了吗？", "你猜對密碼了嗎？", "シークレットコードを推測しましたか？", "Hast du einen Geheimcode erraten?", "Hai indovinato un codice segreto?", "비밀 코드를 추측하셨나요?", "คุณทายรหัสลับได้ไหม?", "Sudahkah anda meneka kod rahsia?"));
			// Index 71. Like `HAVE_YOU_GUESSED` above, these are complete sentences with no
			// placeholders.
			Rows.Add(new GameRow("FIND_SOME_THROUGH_OUR", "Find some through our social media pages.", "Find some through our social media pages.", "Encuentralos en nuestras redes sociales.", "Trouves-en sur les pages de nos réseaux sociaux.", "Encontre-os em nossas redes sociais.", "Попробуй отыскать коды на наших страницах в соцсетях.", "通过我们的社交媒体页面寻找一些线索。", "到我們的社群媒體頁面尋找。", "ソーシャルメディアのページで見つけてみてください。", "Finde welche über unsere Seiten in den sozialen Medien.", "Trovali sulle nostre pagine dei social media.", "저희 SNS 페이지에서 찾아보세요.", "ค้นหาผ่านทางหน้าโซเชียลมีเดีย", "Cari kod menerusi halaman media sosial kami."));
			Rows.Add(new GameRow("CHECK_TEXT", "Check", "Check", "Verificar", "Vérification", "Verificar", "Проверить", "检查", "檢查", "チェック", "Überprüfen", "Controlla", "확인", "ตรวจสอบ", "Semak"));
			// Index 73. The Russian value is written in Cyrillic letters, so a byte-wise
			// comparison with the Latin "OK" in other columns does not match.
			Rows.Add(new GameRow("OK", "Ok", "Ok", "Ok", "Ok", "Ok", "ОК", "确认", "好", "OK", "Okay", "OK", "확인", "ตกลง", "Ok"));
			// Several values contain emoticons built from ordinary punctuation, and the Japanese
			// value uses full-width characters. These are stored as-is in the C# string literal.
			Rows.Add(new GameRow("NO_CONNECTION", "No connection :(", "No connection :(", "Sin conexión :(", "Pas de connexion :(", "Sem conexão :(", "Нет подключения. :(", "无连接:(", "沒有連線 :(", "接続がありません (´Д｀)", "Keine Verbindung :(", "Nessuna connessione :(", "인터넷 연결 없음 T_T", "ไม่มีการเชื่อมต่อ :(", "Tiada sambungan :("));
			Rows.Add(new GameRow("CHECK_YOUR_INTERNET_CONNECT", "Check your internet connection and try again later", "Check your internet connection and try again later", "Revisa tu conexión a Internet y vuelve a intentarlo más tarde", "Vérifie ta connexion internet et réessaie plus tard", "Verifique sua conexão com a Internet e tente novamente mais tarde", "Проверь интернет-подключение и попробуй еще раз.", "请检查您的互联网连接，稍后再试", "請檢查你的網路連線然後再試一次", "ネットワーク接続を確認して、後でもう一度実行してみてください。", "Überprüfe deine Internetverbindung und versuche es später erneut.", "Controlla la tua connessione a Internet e riprova più tardi", "인터넷 연결을 확인한 다음, 나중에 다시 시도하세요", "ตรวจสอบการเชื่อมต่ออินเทอร์เน็ตของคุณแล้วลองอีกครั้งในภายหลัง", "Semak sambungan Internet anda dan cuba sebentar lagi"));
			Rows.Add(new GameRow("NEW_FLOATIE", "New floatie!", "New floatie!", "¡Nuevo flotador!", "Nouveau flotteur\u00A0!", "Nova boia!", "Новый матрас!", "新浮板!", "新浮板！", "新しい浮き輪！", "Neue Schwimminsel!", "Nuovo galleggiante!", "새 튜브!", "ห่วงลอยน้ำใหม่!", "Pelampung baru!"));
			Rows.Add(new GameRow("WOHOO", "Wohoo!", "Wohoo!", "¡Wuju!", "Wouhou\u00A0!", "Eba!", "Ура-а!", "哦吼！", "呦呼！", "やったー！", "Wuhuu!", "Evviva!", "우후!", "เย่!", "Wohoo!"));
			// Index 78. Like the connection rows above, these values end with an emoticon instead
			// of a final period.
			Rows.Add(new GameRow("COME_BACK_TOMORROW_FOR_MORE", "Come back tomorrow for more :)", "Come back tomorrow for more :)", "Regresa por más mañana :)", "Reviens demain pour en avoir plus :)", "Volte amanhã para jogar mais :)", "Заходи завтра. Мы приготовим еще! :)", "明天再来获取更多:)", "明天再回來 :)", "また明日戻って来てね :)", "Für mehr komm morgen wieder :)", "Vorresti continuare? Torna domani :)", "내일 돌아와서 더 받아가세요 ^^", "กลับมาพรุ่งนี้เพื่อรับมากขึ้นอีก :)", "Datang semula esok untuk meneruskan lagi :)"));
			Rows.Add(new GameRow("TERMS_OF_USE", "Terms of use", "Terms of use", "Términos de uso", "Conditions d'utilisation", "Termos de uso", "Условия использования", "使用条款", "使用條款", "利用規約", "Nutzungsbedingungen", "Condizioni d'uso", "이용 약관", "ข้อตกลงการใช้งาน", "Terma penggunaan"));
			Rows.Add(new GameRow("PRIVACY_POLICY", "Privacy Policy", "Privacy Policy", "Política de privacidad", "Politique de confidentialité", "Política de privacidade", "Политика конфиденциальности", "隐私政策", "隱私權政策", "プライバシーポリシー", "Datenschutzrichtlinie", "Informativa sulla privacy", "개인정보 취급방침", "นโยบายความเป็นส่วนตัว", "Dasar Privasi"));
			// `DISCLAIMER_PART_1` (81) and `DISCLAIMER_PART_2` (82) are separate rows. The English
			// `PART_1` values end with a trailing space, so text appended after them gets a space
			// in those columns only.
			Rows.Add(new GameRow("DISCLAIMER_PART_1", "VIP Pass offers a weekly subscription, you will have a 3-days FREE trial period and after it, you will be charged ", "VIP Pass offers a weekly subscription, you will have a 3-days FREE trial period and after it, you will be charged ", "El pase VIP ofrece una suscripción semanal. Tendrás un periodo de prueba GRATIS de 3 días y posteriormente se te cobrará", "Le Pass VIP propose un abonnement hebdomadaire, où tu profiteras de 3\u00A0jours d'essai GRATUIT avant que ça ne devienne payant", "O Passe VIP oferece uma assinatura semanal. Você terá 3 dias para testar DE GRAÇA. Depois disso, será cobrado o valor de", "При помощи VIP-пропуска ты получишь доступ к подписке на неделю: первые 3 дня БЕСПЛАТНО, а затем за плату —", "VIP通行证提供每周订购，你将有3天的免费试玩期，之后，你将被收取费用", "貴賓證提供每週訂用，有 3 天免費試用期，之後將收取費用", "VIPパスで週間購読を利用できます。最初の3日間は無料、その後以下の料金が請求されます。", "Der VIP-Pass bietet ein monatliches Abo, erst nach einer kostenlosen 3-tägigen Probezeit wird dir der folgende Betrag in Rechnung gestellt:", "Il Pass VIP consiste in un abbonamento settimanale. Hai a disposizione un periodo di prova GRATUITO di 3 giorni, dopo ti verranno addebitati", "VIP 패스는 주 단위 구독제입니다. 3일간의 무료 체험 기간이 끝난 후에 요금이 청구됩니다", "บัตรผ่าน VIP นำเสนอการสมัครสมาชิกรายสัปดาห์ คุณจะมีระยะเวลาลองเล่นฟรี 3 วัน แล้วหลังจากนั้นจะมีการเรียกเก็บเงิน", "Pas VIP menawarkan langganan mingguan, anda akan mendapat tempoh percubaan PERCUMA 3 hari dan selepas itu, anda akan dikenakan bayaran"));
			// The longest descriptive row. Each value is a single paragraph without `\n`, and the
			// French value uses no-break spaces between numbers and the following word.
			Rows.Add(new GameRow("DISCLAIMER_PART_2", "With the VIP Pass you will obtain 2 extra floaties, 2 coins per incoming penguin, an upgraded accelerator that reduces 3 seconds per tap instead of 1, penguins will carry 2 puzzle pieces instead of 1, double fisherman prizes and you'll get better penguins with each incoming batch. Also you'll get 10 gems everyday!", "With the VIP Pass you will obtain 2 extra floaties, 2 coins per incoming penguin, an upgraded accelerator that reduces 3 seconds per tap instead of 1, penguins will carry 2 puzzle pieces instead of 1, double fisherman prizes and you'll get better penguins with each incoming batch. Also you'll get 10 gems everyday!", "Con el pase VIP obtendrás 2 flotadores extra, 2 monedas por cada pingüino entrante, un acelerador mejorado que reduce 3 segundos por toque en vez de sólo 1, los pingüinos traerán consigo 2 piezas de rompecabezas en vez de 1, se duplicarán los premios de pescador y recibirás mejores pingüinos con cada tanda entrante. Además de esto ¡recibirás 10 gemas cada día!", "Grâce au Pass VIP, tu obtiendras 2\u00A0flotteurs bonus, 2\u00A0pièces par pingouin qui arrive, un accélérateur amélioré qui réduit le temps de 3\u00A0secondes à chaque fois que vous touchez l'écran au lieu d'1\u00A0seule, les pingouins porteront 2\u00A0pièces de puzzle au lieu d'1, double les prix de pêcheur et vous obtiendrez aussi de meilleurs pingouins à chaque nouvel arrivage. Et vous gagnerez aussi 10\u00A0gemmes par jour\u00A0!", "O Passe VIP dará 2 boias extra, 2 moedas a cada novo pinguim, prêmios de pescador em dobro e um acelerador melhorado que reduz 3 segundos por toque em vez de 1. Além disso, os pinguins carregarão 2 peças de quebra-cabeça em vez de 1, e você ganhará pinguins melhores a cada leva recebida. E você também ganhará 10 joias todos os dias!", "С VIP-пропуском ты получишь 2 дополнительных матраса, 2 монетки за каждого прибывшего пингвина, двойные призы за рыбалку, улучшенный ускоритель, который сокращает время ожидания на 3 секунды (а не на 1) за касание, пингвинята начнут приносить 2 детали (а не 1) пазла, а каждый гидроцикл будет привозить к тебе пингвинят получше. И ежедневно ты будешь получать по 10 камней!", "VIP通行证可让你获得2个额外的浮板，每来一只企鹅增加2枚金币，一个可让每次点击减少3秒而非1秒的升级加速器，企鹅将携带2个拼图而非1个，双倍的渔夫奖品，以及每进来一批企鹅，你即可获得更高级的企鹅。你还能每天获得10颗宝石！", "有了貴賓證，將可以獲得 2 個額外的浮板，每次來的企鵝有 2 枚金幣，按一次減少 3 秒的升級版加速器而不是只有 1 秒，企鵝帶來的拼圖變成一次 2 片而不是只有 1 片，雙倍漁夫獎品，而且每次會帶回來更好的企鵝。而且每天還會獲得 10 顆寶石！", "VIPパスがあると、浮き輪を追加で2個、ペンギン1匹につきコイン2枚、タップごとのアップグレードが（1秒分ではなく）3秒分進み、ペンギンがパズルのピースを1枚ではなく2枚運べるようになり、ごとに 3 秒を低減するには、アップグレードされたアクセル、ペンギンがパズルのピースを1つではなく2つ運べるようになり、フィッシャーマン賞が2倍になり、バッチごとにもっといいペンギンがもらえるようになります。さらに、ジェムを10個毎日もらえます！", "Mit dem VIP-Pass erhältst du 2 zusätzliche Schwimminseln, 2 Münzen pro eintreffendem Pinguin und einen verbesserten Beschleuniger, der um 3 statt 1 Sekunde pro Tippen verringert. Außerdem tragen die Pinguine 2 Puzzleteile statt 1, es gibt doppelte Anglerpreise und du erhältst mit jeder Lieferung bessere Pinguine. Und dazu erhältst du täglich 10 Juwelen!", "Con il Pass VIP ricevi 2 galleggianti aggiuntivi, 2 monete per pinguino in arrivo, un acceleratore migliorato che sottrae 3 secondi per tocco invece di 1, i pinguini avranno 2 pezzi di puzzle invece di 1, premi pescatore dobbi e riceverai pinguini migliori con ogni gruppo. Inoltre, riceverai 10 gemme ogni giorno!", "VIP 패스를 구독하면 추가 튜브 2개가 지급됩니다. 또, 펭귄을 입수할 때마다 코인 2개를 받고, 가속기로 줄어드는 시간이 1초에서 3초로 증가하며, 펭귄이 소지하는 퍼즐 조각이 1에서 2로 늘어납니다. 이외에도 낚시꾼 상품이 2배로 늘어나고, 고급 펭귄을 입수할 수 있게 되며, 매일 보석 10개가 지급됩니다!", "เมื่อใช้บัตรผ่าน VIP คุณจะได้รับห่วงลอยน้ำเพิ่ม 2 อัน, 2 เหรียญต่อเพนกวินที่เข้ามาแต่ละตัว, เครื่องมือเร่งความเร็วแบบอัปเกรดที่จะลด 3 วินาทีต่อการแตะแต่ละครั้ง แทนที่จะลด 1 วินาที, เพนกวินจะมีชิ้นส่วนจิ๊กซอว์ 2 ชิ้นแทนที่จะมี 1 ชิ้น, มีรางวัลชาวประมงสองเท่า และคุณจะได้รับเพนกวินที่ดีขึ้นในแต่ละชุดที่เข้ามา และคุณยังจะได้รับอัญมณี 10 ชิ้นในทุก ๆ วัน!", "Dengan Pas VIP, anda akan mendapat 2 pelampung tambahan, 2 syiling untuk setiap penguin masuk, pemecut yang dinaik taraf yang mengurangkan 3 saat setiap ketikan dan bukannya 1, penguin akan membawa 2 cebisan teka-teki dan bukannya 1, hadiah nelayan berganda dan anda akan mendapat penguin yang lebih baik dengan setiap kumpulan yang masuk. Anda juga akan mendapat 10 permata setiap hari!"));
			// `DISCLAIMER_PLAYSTORE` (83) and `DISCLAIMER_APPSTORE` (84) hold parallel
			// store-specific notices. Most values contain `\n` to separate paragraphs, while the
			// Spanish value is written as one paragraph without line breaks. Callers pick the row
			// by key; no platform check happens in this class.
			Rows.Add(new GameRow("DISCLAIMER_PLAYSTORE", "Subscription notice:\nPayment will be charged to the Playstore at confirmation of purchase. Subscription automatically renews unless auto-renew is turned off at least 24 hours before the end of the current period.\nAccount will be charged for renewal within 24-hours prior to the end of the current period, and identify the cost of the renewal. Subscriptions may be managed by the user's Account Settings after purchase.\n*Any unused portion of a free trial period, if offered, will be forfeited when the user purchases a subscription to that publication, where applicable.", "Subscription notice:\nPayment will be charged to the Playstore at confirmation of purchase. Subscription automatically renews unless auto-renew is turned off at least 24 hours before the end of the current period.\nAccount will be charged for renewal within 24-hours prior to the end of the current period, and identify the cost of the renewal. Subscriptions may be managed by the user's Account Settings after purchase.\n*Any unused portion of a free trial period, if offered, will be forfeited when the user purchases a subscription to that publication, where applicable.", "Notificación de suscripción: Los pagos serán cargados a la Play Store al confirmar la compra. La suscripción se renueva automáticamente a menos que se apague la opción de renovar automáticamente al menos 24 horas antes de que acabe el periodo actual. Se hará un cobro por renovación a la cuenta dentro de las 24 horas previas al fin del periodo actual y se identificará el costo de renovación. Se pueden configurar las suscripciones dentro de la Configuración de Cuenta del usuario posterior a la compra. *Cualquier porción no-usada de un periodo de prueba, si es ofrecida, será perdida cuando el usuario compre una suscripción a aquella publicación, en donde aplique.", "Avertissement d'abonnement\u00A0:\nLe paiement sera débité sur le Play Store une fois l'achat confirmé. L'abonnement se renouvelle automatiquement à moins que le renouvellement automatique ne soit désactivé au moins 24\u00A0heures avant la fin de la période en cours.\nLe compte sera débité pour le renouvellement dans les 24\u00A0heures précédant la fin de la période actuelle et identifiera le coût du renouvellement. Les abonnements peuvent être gérés dans les Paramètres de compte de l'utilisateur après l'achat.\n* Toute partie inutilisée de la période d'essai gratuite, si offerte, sera perdue si l'utilisateur paie un abonnement pour cette publication, si applicable.", "Aviso sobre a assinatura:\nO pagamento será cobrado via Play Store ao ser confirmada a compra. A assinatura é renovada automaticamente, a não ser que a renovação automática seja desativada pelo menos 24 horas antes do fim do período vigente.\nA renovação será cobrada da conta nas 24 horas anteriores ao término do período vigente, quando também será informado o custo da renovação. Após a compra, as assinaturas podem ser gerenciadas por meio das configurações da conta do usuário.\n*Qualquer porção não utilizada de um período de avaliação gratuita (se este for oferecido) será perdida quando o usuário comprar uma assinatura deste aplicativo, sempre que for o caso.", "Уведомление о подписке:\nСумма платежа будет списана с аккаунта Google Play при подтверждении покупки. Подписка будет продлеваться автоматически, если не отключить опцию автоматического продления не менее чем за 24 часа до окончания текущего периода подписки.\nСумма платежа будет списана с аккаунта в течение 24 часов до окончания текущего периода подписки с уточнением стоимости продления. После покупки управлять подписками можно в настройках аккаунта пользователя.\n* После приобретения подписки пользователь лишается права на использование оставшегося срока пробного периода.", "订购通知：\n确认购买后，Play Store将会收取付款。除非在当前订购期结束前至少24小时关闭自动续订，否则订购将会自动续订。\n账户将在本订购期结束前24小时内收取续订费用，并确定续订费用。购买后，可在用户的“帐户设置”中管理订购。\n*如果有提供免费试玩期，则任何未使用的试玩期部分都将在用户购买该发行作品的订购时失效。", "訂用通知：\n將在確認購買時向 Play Store 收取費用。如果沒有在目前期間結束至少 24 小時前關閉自動續訂，將會自動續訂。\n將在目前期間結束前 24小時內向帳戶收取續訂費用，並確定續訂費用。購買後，可以從使用者帳戶的設定管理訂用。\n*在免費試用期內任何未使用的部分，將在使用者購買該發布內容的訂用時喪失（如果適用）。", "購読の通知:\nお支払いは、購入確認の際にPlaystoreに請求させていただきます。現在の期間が終了少なくとも24時間前に自動更新が無効に設定されない限り、購読は自動更新されます。\n現在の期間終了の24時間前以内に、アカウントに請求され、更新コストが決められます。購入後、購読はユーザーのアカウント設定で管理できます。\n*無料トライアル期間の未使用部分は、ユーザーが購読を購入した際に無効になります。", "Hinweis zum Abo:\nDie Zahlung wird dem Play Store mit der Bestätigung des Kaufs in Rechnung gestellt. Das Abo verlängert sich automatisch, es sei denn, die automatische Verlängerung wird mindestens 24 Stunden vor Ablauf des aktuellen Zeitraums deaktiviert.\nDas Konto wird innerhalb von 24 Stunden vor Ablauf des aktuellen Zeitraums für die Verlängerung belastet und die Kosten der Verlängerung ausgewiesen. Abos können nach dem Kauf über die Kontoeinstellungen des Benutzers verwaltet werden.\n*Jeglicher ungenutzte Teil einer kostenlosen Probezeit, soweit angeboten, verfällt, wenn der Nutzer ein Abo für diese Veröffentlichung erwirbt, falls zutreffend.", "Avviso di abbonamento:\nIl pagamento verrà addebitato su Play Store alla conferma dell'acquisto. L'abbonamento si rinnova automaticamente a meno che non venga annullato almeno 24 ore prima del termine del periodo in corso.\nL'addebito per il rinnovo viene effettuato nelle 24 ore precedenti al termine del periodo in corso e l'ammontare addebitato è pari al costo del rinnovo. Dopo l'acquisto, è possibile gestire gli abbonamenti dalle impostazioni del proprio account.\n*Acquistando un abbonamento si perdono eventuali parti inutilizzate del periodo di prova gratuito, se offerto, ove applicabile.", "구독 공지:\n금액은 구매 시점에 Play 스토어로 청구됩니다. 구독은 자동 갱신을 비활성화하지 않은 한, 현재 기간이 끝나기 최소 24시간 전에 자동으로 갱신됩니다.\n갱신 금액은 현재 구독 기간이 종료되기 24시간 이내에 계정으로 청구됩니다. 갱신 비용을 확인해보시기 바랍니다. 구독은 구매 후에 사용자의 계정 설정에서 관리할 수 있습니다.\n*무료 체험 기간이 끝나지 않은 상황에서 사용자가 구독을 구매하면 미이용 기간은 사라집니다.", "ประกาศเกี่ยวกับการสมัครสมาชิก:\nจะมีการเรียกเก็บเงินไปยัง Playstore เมื่อยืนยันการซื้อแล้ว การสมัครสมาชิกจะต่ออายุโดยอัตโนมัติยกเว้นว่ามีการปิดการต่ออายุอัตโนมัติอย่างน้อย 24 ชั่วโมงก่อนช่วงเวลาปัจจุบันสิ้นสุดลง\nจะมีการเรียกเก็บค่าธรรมเนียมการต่ออายุสำหรับบัญชีภายใน 24 ชั่วโมงก่อนช่วงเวลาปัจจุบันสิ้นสุดลงและจะระบุค่าใช้จ่ายในการต่ออายุ สามารถจัดการการสมัครสมาชิกได้ในการตั้งค่าบัญชีของผู้ใช้หลังจากการซื้อ\n*เมื่อผู้ใช้ซื้อการสมัครสมาชิกต่อเนื้อหาที่ตีพิมพ์แล้ว ช่วงเวลาที่เหลือสำหรับการทดลองใช้ฟรีที่ไม่ได้ใช้งาน (หากมีการนำเสนอ) จะถูกริบคืนเมื่อปรับใช้ได้", "Notis langganan:\nBayaran akan dikenakan kepada Play Store semasa pengesahan pembelian. Langganan dibaharui secara automatik melainkan autopembaharuan dimatikan sekurang-kurangnya 24 jam sebelum tempoh semasa berakhir.\nAkaun akan dikenakan bayaran untuk pembaharuan dalam tempoh 24 jam sebelum tempoh semasa berakhir dan mengenal pasti kos pembaharuan. Langganan boleh diurus melalui Tetapan Akaun pengguna selepas pembelian.\n*Sebarang bahagian tempoh percubaan percuma yang tidak digunakan, jika ditawarkan, akan dibatalkan apabila pengguna membeli langganan untuk penerbitan itu, jika berkenaan."));
			// This has the same structure and column order as the row above, with the store name
			// changed inside each string. Index 84 must stay directly after index 83 in this list.
			Rows.Add(new GameRow("DISCLAIMER_APPSTORE", "Subscription notice:\nPayment will be charged to the Appstore at confirmation of purchase. Subscription automatically renews unless auto-renew is turned off at least 24 hours before the end of the current period.\nAccount will be charged for renewal within 24-hours prior to the end of the current period, and identify the cost of the renewal. Subscriptions may be managed by the user's Account Settings after purchase.\n*Any unused portion of a free trial period, if offered, will be forfeited when the user purchases a subscription to that publication, where applicable.", "Subscription notice:\nPayment will be charged to the Appstore at confirmation of purchase. Subscription automatically renews unless auto-renew is turned off at least 24 hours before the end of the current period.\nAccount will be charged for renewal within 24-hours prior to the end of the current period, and identify the cost of the renewal. Subscriptions may be managed by the user's Account Settings after purchase.\n*Any unused portion of a free trial period, if offered, will be forfeited when the user purchases a subscription to that publication, where applicable.", "Notificación de suscripción: Los pagos serán cargados a la App Store al confirmar la compra. La suscripción se renueva automáticamente a menos que se apague la opción de renovar automáticamente al menos 24 horas antes de que acabe el periodo actual. Se hará un cobro por renovación a la cuenta dentro de las 24 horas previas al fin del periodo actual y se identificará el costo de renovación. Se pueden configurar las suscripciones dentro de la Configuración de Cuenta del usuario posterior a la compra. *Cualquier porción no-usada de un periodo de prueba, si es ofrecida, será perdida cuando el usuario compre una suscripción a aquella publicación, en donde aplique.", "Avertissement d'abonnement\u00A0:\nLe paiement sera débité sur l'App Store une fois l'achat confirmé. L'abonnement se renouvelle automatiquement à moins que le renouvellement automatique ne soit désactivé au moins 24\u00A0heures avant la fin de la période en cours.\nLe compte sera débité pour le renouvellement dans les 24\u00A0heures précédant la fin de la période actuelle et identifiera le coût du renouvellement. Les abonnements peuvent être gérés dans les Paramètres de compte de l'utilisateur après l'achat.\n* Toute partie inutilisée de la période d'essai gratuite, si offerte, sera perdue si l'utilisateur paie un abonnement pour cette publication, si applicable.", "Aviso sobre a assinatura:\nO pagamento será cobrado via App Store ao ser confirmada a compra. A assinatura é renovada automaticamente, a não ser que a renovação automática seja desativada pelo menos 24 horas antes do fim do período vigente.\nA renovação será cobrada da conta nas 24 horas anteriores ao término do período vigente, quando também será informado o custo da renovação. Após a compra, as assinaturas podem ser gerenciadas por meio das configurações da conta do usuário.\n*Qualquer porção não utilizada de um período de avaliação gratuita (se este for oferecido) será perdida quando o usuário comprar uma assinatura deste aplicativo, sempre que for o caso.", "Уведомление о подписке:\nСумма платежа будет списана с учетной записи App Store при подтверждении покупки. Подписка будет продлеваться автоматически, если не отключить опцию автоматического продления не менее чем за 24 часа до окончания текущего периода подписки.\nСумма платежа будет списана с учетной записи в течение 24 часов до окончания текущего периода подписки с уточнением стоимости продления. После покупки управлять подписками можно в настройках учетной записи пользователя.\n* После приобретения подписки пользователь лишается права на использование оставшегося срока пробного периода.", "订购通知：\n确认购买后，App Store将会收取付款。除非在当前订购期结束前至少24小时关闭自动续订，否则订购将会自动续订。\n账户将在本订购期结束前24小时内收取续订费用，并确定续订费用。购买后，可在用户的“帐户设置”中管理订购。\n*如果有提供免费试玩期，则任何未使用的试玩期部分都将在用户购买该发行作品的订购时失效。", "訂用通知：\n將在確認購買時向 App Store 收取費用。如果沒有在目前期間結束至少 24 小時前關閉自動續訂，將會自動續訂。\n將在目前期間結束前 24小時內向帳戶收取續訂費用，並確定續訂費用。購買後，可以從使用者帳戶的設定管理訂用。\n*在免費試用期內任何未使用的部分，將在使用者購買該發布內容的訂用時喪失（如果適用）。", "購読の通知:\nお支払いは、購入確認の際にAppstoreに請求させていただきます。現在の期間が終了少なくとも24時間前に自動更新が無効に設定されない限り、購読は自動更新されます。\n現在の期間終了の24時間前以内に、アカウントに請求され、更新コストが決められます。購入後、購読はユーザーのアカウント設定で管理できます。\n*無料トライアル期間の未使用部分は、ユーザーが購読を購入した際に無効になります。", "Hinweis zum Abo:\nDie Zahlung wird dem App Store mit der Bestätigung des Kaufs in Rechnung gestellt. Das Abo verlängert sich automatisch, es sei denn, die automatische Verlängerung wird mindestens 24 Stunden vor Ablauf des aktuellen Zeitraums deaktiviert.\nDas Konto wird innerhalb von 24 Stunden vor Ablauf des aktuellen Zeitraums für die Verlängerung belastet und die Kosten der Verlängerung ausgewiesen. Abos können nach dem Kauf über die Kontoeinstellungen des Benutzers verwaltet werden.\n*Jeglicher ungenutzte Teil einer kostenlosen Probezeit, soweit angeboten, verfällt, wenn der Nutzer ein Abo für diese Veröffentlichung erwirbt, falls zutreffend.", "Avviso di abbonamento:\nIl pagamento verrà addebitato sull'App Store alla conferma dell'acquisto. L'abbonamento si rinnova automaticamente a meno che non venga annullato almeno 24 ore prima del termine del periodo in corso.\nL'addebito per il rinnovo viene effettuato nelle 24 ore precedenti al termine del periodo in corso e l'ammontare addebitato è pari al costo del rinnovo. Dopo l'acquisto, è possibile gestire gli abbonamenti dalle impostazioni del proprio account.\n*Acquistando un abbonamento si perdono eventuali parti inutilizzate del periodo di prova gratuito, se offerto, ove applicabile.", "구독 공지:\n금액은 구매 시점에 App Store로 청구됩니다. 구독은 자동 갱신을 비활성화하지 않은 한, 현재 기간이 끝나기 최소 24시간 전에 자동으로 갱신됩니다.\n갱신 금액은 현재 구독 기간이 종료되기 24시간 이내에 계정으로 청구됩니다. 갱신 비용을 확인해보시기 바랍니다. 구독은 구매 후에 사용자의 계정 설정에서 관리할 수 있습니다.\n*무료 체험 기간이 끝나지 않은 상황에서 사용자가 구독을 구매하면 미이용 기간은 사라집니다.", "ประกาศเกี่ยวกับการสมัครสมาชิก:\nจะมีการเรียกเก็บเงินไปยัง Appstore เมื่อยืนยันการซื้อแล้ว การสมัครสมาชิกจะต่ออายุโดยอัตโนมัติยกเว้นว่ามีการปิดการต่ออายุอัตโนมัติอย่างน้อย 24 ชั่วโมงก่อนช่วงเวลาปัจจุบันสิ้นสุดลง\nจะมีการเรียกเก็บค่าธรรมเนียมการต่ออายุสำหรับบัญชีภายใน 24 ชั่วโมงก่อนช่วงเวลาปัจจุบันสิ้นสุดลงและจะระบุค่าใช้จ่ายในการต่ออายุ สามารถจัดการการสมัครสมาชิกได้ในการตั้งค่าบัญชีของผู้ใช้หลังจากการซื้อ\n*เมื่อผู้ใช้ซื้อการสมัครสมาชิกต่อเนื้อหาที่ตีพิมพ์แล้ว ช่วงเวลาที่เหลือสำหรับการทดลองใช้ฟรีที่ไม่ได้ใช้งาน (หากมีการนำเสนอ) จะถูกริบคืนเมื่อปรับใช้ได้", "Notis langganan:\nBayaran akan dikenakan kepada App Store semasa pengesahan pembelian. Langganan dibaharui secara automatik melainkan autopembaharuan dimatikan sekurang-kurangnya 24 jam sebelum tempoh semasa berakhir.\nAkaun akan dikenakan bayaran untuk pembaharuan dalam tempoh 24 jam sebelum tempoh semasa berakhir dan mengenal pasti kos pembaharuan. Langganan boleh diurus melalui Tetapan Akaun pengguna selepas pembelian.\n*Sebarang bahagian tempoh percubaan percuma yang tidak digunakan, jika ditawarkan, akan dibatalkan apabila pengguna membeli langganan untuk penerbitan itu, jika berkenaan."));
			// The two English columns differ only in the capital letter after "Cool!". Each column
			// is stored as its own literal, so the first two columns are not copies of one shared
			// string.
			Rows.Add(new GameRow("REWARD_IN_24_HOURS", "Cool! You'll get your reward in the next 24 hours <3", "Cool! you'll get your reward in the next 24 hours <3", "¡Genial! Recibirás tu recompenza dentro de las próximas 24 horas <3", "Cool\u00A0! Tu gagneras une récompense dans les 24\u00A0heures à venir <3", "Demais! Você vai receber sua recompensa nas próximas 24 horas <3", "Класс! Ты получишь заслуженную награду в течение следующих 24 часов. <3", "太好了！你将在未来24小时内获得奖励 <3", "酷！你將在接下來的 24 小時內獲得獎勵 <3", "いいね！24時間以内に報酬をもらえるよ＜3", "Cool! Du erhältst deine Belohnung innerhalb der nächsten 24 Stunden <3", "Splendido! Riceverai la prossima ricompensa nelle prossime 24 ore <3", "와우! 다음 24시간 이내에 보상이 지급됩니다", "เยี่ยมไปเลย! คุณจะได้รับรางวัลของคุณใน 24 ชั่วโมงถัดไป <3", "Hebat! Anda akan mendapat ganjaran dalam masa 24 jam berikutnya <3"));
			Rows.Add(new GameRow("COMPLETE_OFFER_FREE_GEMS", "Complete an offer to win FREE GEMS. It could take up to 24 hours to get your reward.", "Complete an offer to win FREE GEMS. It could take up to 24 hours to get your reward.", "Completa una oferta para ganar GEMAS GRATIS. Podría tomar hasta 24 horas para recibir tu recompenza.", "Profite d'une offre complète pour gagner des GEMMES GRATUITES. Tu devrais obtenir ta récompense sous 24\u00A0heures.", "Conclua uma oferta para ganhar JOIAS GRÁTIS. O recebimento da sua recompensa pode levar até 24 horas.", "Воспользуйся предложением и получи КАМНИ ДАРОМ. Доставка награды может занять 24 часа.", "完成一项任务即可赢得免费宝石。你可能需要等待最多24小时才能拿到奖励。", "完成優惠可贏得免費寶石。最多可能需要 24 小時會收到獎勵。", "オファーをクリアして無料のジェムを手に入れよう。報酬受け取りには最大24時間かかることがあります。", "Schließe ein Angebot ab, um KOSTENLOSE JUWELEN zu gewinnen. Es kann bis zu 24 Stunden dauern, bis du deine Belohnung erhältst.", "Completa un'offerta per ricevere GEMME GRATIS. Possono essere necessarie fino a 24 ore per ricevere la tua ricompensa.", "오퍼를 완료하고 무료 보석을 입수하세요. 보상이 지급되기까지 최대 24시간 걸릴 수 있어요.", "ทำข้อเสนอให้เสร็จสิ้นเพื่อรับอัญมณีฟรี อาจใช้เวลาถึง 24 ชั่วโมงในการรับรางวัลของคุณ", "Lengkapkan tawaran untuk memenangi PERMATA PERCUMA. Boleh mengambil masa sehingga 24 jam untuk mendapatkan ganjaran anda."));
			// The first two values differ in the capitalization of the name. Each is stored
			// separately, and the same row returns different text depending on which of the two
			// columns is read.
			Rows.Add(new GameRow("MADE_WITH_LOVE", "Made with love by cyvemex games", "Made with love by Cyvemex Games", "Hecho con amor por Cyvemex Games", "Créé avec amour par Cyvemex games", "Feito com amor pela Cyvemex Games", "Сделано с любовью Cyvemex Games", "Cyvemex Games出品的有爱萌作", "Cyvemex Games 愛心開發", "愛を込めて製作: cyvemex games", "Mit Liebe gemacht von Cyvemex Games", "Realizzato con amore da Cyvemex Games", "개발: Cyvemex Games", "สร้างขึ้นด้วยรักโดย cyvemex games", "Dibuat dengan kasih sayang oleh permainan cyvemex"));
			Rows.Add(new GameRow("PUBLISHED_BY", "Published by Rensavia games", "Published by Rensavia games", "Publicado por Rensavia Games", "Édité par RensaVia Games", "Publicado pela RensaVia Games", "Опубликовано RensaVia Games", "Rensavia Games发行", "RensaVia Games 發布", "パブリッシング: Rensavia games", "Veröffentlicht von RensaVia Games", "Pubblicato da Rensavia Games", "퍼블리싱: Rensavia Games", "เผยแพร่โดย Rensavia games", "Diterbitkan oleh permainan Rensavia"));
			Rows.Add(new GameRow("RECIEVE_GEMS_EVERYDAY", "Receive gems everyday!", "Receive gems everyday!", "¡Obtén gemas todos los días!", "Reçois des gemmes tous les jours\u00A0!", "Receba joias todos os dias!", "Получай камни каждый день!", "每天收获宝石！", "每天收到寶石！", "毎日ジェムを手に入れよう！", "Erhalte täglich Juwelen!", "Ricevi gemme ogni giorno!", "매일 보석을 받으세요!", "รับอัญมณีทุกวัน!", "Terima permata setiap hari!"));
			// Index 90. After this row come the ten puzzle-title rows, indexes 91 to 100, one per
			// puzzle key.
			Rows.Add(new GameRow("NEW_PENGUIN", "New Penguin!", "New Penguin!", "¡Nuevo pingüino!", "Nouveau pingouin\u00A0!", "Novo pinguim!", "Новый пингвин!", "新的企鹅！", "新企鵝！", "新しいペンギン！", "Neuer Pinguin!", "Nuovo pinguino!", "새 펭귄!", "เพนกวินใหม่!", "Penguin Baru!"));
			// The puzzle keys (`BABIES_PUZZLE` through `GAMERS_PUZZLE`) map to short titles whose
			// wording is free per language. The key, not the English text, is what ties each row
			// to its puzzle.
			Rows.Add(new GameRow("BABIES_PUZZLE", "Splashing around", "Splashing around", "Pataleando por ahí", "Plouf\u00A0!", "Água para todo lado", "Поплещемся!", "水中嬉戏", "水花四濺", "しぶきを上げる", "Herumplantschen", "Giocare in acqua", "첨벙첨벙", "กระจายไปทั่ว", "Bermain air"));
			Rows.Add(new GameRow("KIDS_PUZZLE", "Ready for the fun", "Ready for the fun", "Listos para la diversión", "Prêt à s'amuser", "Vamos nos divertir", "Повеселимся!", "准备游玩", "準備玩囉", "お楽しみの時間", "Bereit für den Spaß", "Pronti per divertirsi", "신나게 놀아볼까", "พร้อมรับความสนุก", "Sedia untuk berseronok"));
			Rows.Add(new GameRow("SWIMMERS_PUZZLE", "Snack time", "Snack time", "Hora de la botana", "L'heure du goûter", "Hora do lanche", "Пора перекусить", "点心时间", "點心時間", "おやつの時間", "Zeit für einen Snack", "È ora di merenda", "간식 시간", "เวลากินขนม", "Masa untuk snek"));
			Rows.Add(new GameRow("DREAMERS_PUZZLE", "Don't scream!", "Don't scream!", "¡No grites!", "Chuuut\u00A0!", "Não grite!", "Только без криков!", "不要尖叫！", "不要尖叫！", "うるさい！", "Nicht schreien!", "Non gridare!", "비명은 노노노!", "อย่าร้องเสียงดัง!", "Jangan jerit!"));
			Rows.Add(new GameRow("MEDIEVALS_PUZZLE", "Break a leg!", "Break a leg!", "¡Dale con ganas!", "Bonne chance\u00A0!", "Quebre a perna!", "Ни пуха, ни пера!", "祝你大获成功！", "祝好運！", "がんばれ！", "Hals- und Beinbruch!", "In bocca al lupo!", "행운을 빌어요!", "ขอให้โชคดี!", "Berusaha!"));
			Rows.Add(new GameRow("CIRCUS_PUZZLE", "Showtime", "Showtime", "Es hora", "En scène", "Hora do show", "Время шоу", "表演时间", "表演時間", "ショータイム", "Showtime", "Inizia lo spettacolo", "쇼타임", "ได้เวลาเริ่มแล้ว", "Masa beraksi"));
			// Index 97. The Japanese and Korean values use full-width or language-specific
			// punctuation that is stored exactly as written.
			Rows.Add(new GameRow("PIRATES_PUZZLE", "Land ahoy!", "Land ahoy!", "¡Tierra!", "Terre en vue\u00A0!", "Terra à vista!", "Земля на горизонте!", "登陆", "土地嘿啊！", "陸地が見えたぞ！", "Land ahoi!", "Terra in vista!", "육지다, 야호!", "แผ่นดินอยู่ข้างหน้า!", "Daratan!"));
			Rows.Add(new GameRow("ANCIENT_PUZZLE", "Is this a museum?", "Is this a museum?", "¿Esto es un museo?", "C'est un musée\u00A0?", "Isto é um museu?", "Это музей?", "这是博物馆吗？", "這是博物館嗎？", "これは博物館か？", "Ist das ein Museum?", "Questo è un museo?", "여긴... 박물관?", "นี่เป็นพิพิธภัณฑ์ใช่ไหม?", "Ini muzium?"));
			Rows.Add(new GameRow("WORKERS_PUZZLE", "When I grow up...", "When I grow up...", "Cuando crezca...", "Quand je serai grand...", "Quando eu crescer...", "Когда я вырасту...", "等我长大了……", "等我長大……", "大人になったとき...", "Wenn ich groß bin ...", "Quando crescerò...", "무럭무럭 자라요", "เมื่อฉันโตขึ้น...", "Apabila saya besar..."));
			// The last row, index 100, matching `GAMERS_PUZZLE = 100`. After this call
			// `Rows.Count` is 101, which is the bound every enum-based index relies on.
			Rows.Add(new GameRow("GAMERS_PUZZLE", "Looking for adventure", "Looking for adventure", "Buscando aventuras", "À l'aventure, compagnon", "Procurando aventuras", "В поисках приключений", "追求冒险", "尋找冒險", "冒険探し", "Auf der Suche nach Abenteuern", "In cerca di avventura", "모험을 찾으며", "มองหาการผจญภัย", "Mencari cabaran"));
		}

		/// <summary>
		/// Looks up a row by its key name and returns it typed as the interface. `Enum.Parse` turns
		/// the name into a `rowIds` value, and that value is used directly as the list index. For
		/// example, "YES" parses to 8 and returns `Rows[8]`.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow row = null;
			try
			{
				// The two-argument `Enum.Parse` is case-sensitive and also accepts numeric strings
				// and comma-separated names. "yes" fails, "8" returns `Rows[8]`, and "YES, NO" ORs
				// 8 and 9 to 9, returning the NO row. A numeric string with no defined member,
				// such as "200", still parses, and the indexer then throws an
				// `ArgumentOutOfRangeException`.
				row = Rows[(int)System.Enum.Parse(typeof(Game.rowIds), in_RowString)];
			}
			catch (ArgumentException) {
				// `ArgumentException` also covers `ArgumentNullException` (null input) and
				// `ArgumentOutOfRangeException` (an index past 100). An empty string, an unknown
				// name, null input, or an out-of-range number all end up here. The log line still
				// claims the input is not an enum member even when the failure came from the list
				// index.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null on any caught failure, so callers must check for null before using the row.
			return row;
		}
		/// <summary>
		/// The enum overload skips parsing. The enum value's integer is taken as the list index, so
		/// `rowIds.OK` (73) returns `Rows[73]`.
		/// </summary>
		public IGoogle2uRow GetGenRow(Game.rowIds in_RowID) {
			IGoogle2uRow row = null;
			try
			{
				// This relies on row i having been added as the i-th call in the constructor. The
				// cast always succeeds, so the enum-to-index mapping depends entirely on that
				// order.
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e) {
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return row;
		}

		/// <summary>
		/// The same enum lookup as the interface version above, but it returns the concrete
		/// `GameRow` type. The result refers to the same list entry, not a separate row.
		/// </summary>
		public GameRow GetRow(Game.rowIds in_RowID){
			GameRow row = null;
			try{
				// A cast like `(rowIds)5` gives the same index as `rowIds.DRAG_AND_DROP`. A value
				// outside 0 to 100 reaches this indexer unchanged.
				row = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e) {
				Debug.LogError (in_RowID + " not found: "+e.Message);
			}
			return row;
		}
		/// <summary>
		/// The string lookup typed as `GameRow`, with the same parse rules, examples and failure
		/// path as the interface overload. For example, "NEW" parses to 20 and returns `Rows[20]`.
		/// </summary>
		public GameRow GetRow(string in_RowString){
			GameRow row = null;
			try
			{
				// Parsing and indexing both sit inside the `try`, so a parse failure, and also an
				// out-of-range index (whose exception derives from `ArgumentException`), goes to
				// the `catch` below.
				row = Rows[(int)System.Enum.Parse(typeof(Game.rowIds), in_RowString)];
			}
			catch (ArgumentException) {
				// After logging, `row` is still null, and that null is what the caller receives.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}

		/// <summary>
		/// The holder class's only job is to own the single `Game` instance. Nesting it lets the
		/// private constructor be called from here while no outside code can create another
		/// instance.
		/// </summary>
		private class NestedGame
		{
			/// <summary>
			/// An explicit static constructor stops C# marking the type `beforefieldinit`. The
			/// field initializer therefore runs only on the first access to `NestedGame`, which
			/// comes from `Game.Instance`, not earlier.
			/// </summary>
			static NestedGame() { }
			/// <summary>
			/// The runtime runs a type initializer once, so this constructor call happens a single
			/// time even if several threads read `Instance` at first access. `readonly` keeps the
			/// reference from being replaced afterward.
			/// </summary>
			internal static readonly Game instance = new Game();
		}
	}
}
