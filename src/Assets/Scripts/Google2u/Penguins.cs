/*
 * Holds a fixed table of 110 text rows: ten category labels, then fifty penguin entries, each made
 * of a name row followed by a description row. Each row carries the same entry in several
 * languages. One shared instance is created through a nested holder class, and its private
 * constructor fills the Rows list in exactly the order of the rowIds enum. Every lookup turns a
 * rowIds value, or a string parsed into one, into an integer and uses it as an index into Rows, so
 * the enum order and the Add order must stay identical. When a lookup's catch clause matches the
 * exception thrown, it logs a Unity error and returns null instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	// This is your actual data object, which derives from the data template script.
	// It is only instanced once. Use this object to run queries against your data.
	public sealed class Penguins : IGoogle2uDB
	{
		/// <summary>
		/// The declared order fixes each member's integer value, starting at 0 and rising by one,
		/// and the lookups use those values directly as indices into Rows. Inserting, removing or
		/// reordering a member without making the same change to the Add calls in the constructor
		/// and to rowNames makes every later lookup return a different row than its name suggests.
		/// Members 0 to 9 are categories. From 10 on, names sit at even values and each description
		/// at the following odd value; for example, KEVIN is 12 and KEVIN_DESCRIPTION is 13. Each
		/// trailing comment quotes the second argument passed for that row in the constructor.
		/// </summary>
		public enum rowIds
		{
			/// <summary>
			/// BABIES_CATEGORY has value 0 and maps to Rows[0], the first row the constructor adds.
			/// The ten category members run from 0 to 9, ending with GAMERS_CATEGORY at 9, so any
			/// category can be told apart from a penguin row by a value below 10.
			/// </summary>
			BABIES_CATEGORY,  // "Babies"
			KIDS_CATEGORY,  // "Kids"
			SWIMMERS_CATEGORY,  // "Swimmers"
			DREAMERS_CATEGORY,  // "Dreamers"
			MEDIEVALS_CATEGORY,  // "Medievals"
			CIRCUS_CATEGORY,  // "Circus"
			PIRATES_CATEGORY,  // "Pirates"
			ANCIENT_CATEGORY,  // "Ancient"
			WORKERS_CATEGORY,  // "Workers"
			GAMERS_CATEGORY,  // "Gamers"
			/// <summary>
			/// From here on, members come in name/description pairs. Pair k has its name at value
			/// 10 + 2k and its description at 11 + 2k: PONGO is 10 and PONGO_DESCRIPTION is 11 (k =
			/// 0), KEVIN is 12 and KEVIN_DESCRIPTION is 13 (k = 1), and the fiftieth pair (k = 49)
			/// sits at 108 and 109.
			/// </summary>
			PONGO,  // "Pongo"
			PONGO_DESCRIPTION,  // "Understandably worried about carbon emissions."
			KEVIN,  // "Kevin"
			KEVIN_DESCRIPTION,  // "A tad too attached to his virtual pets"
			MINNIE,  // "Minnie"
			/// <summary>
			/// This trailing quote reproduces the constructor's second argument, "Get emotional…",
			/// while the third argument for the same row reads "Gets emotional…". The two
			/// English-language values are usually equal but can differ, so text taken from these
			/// comments matches only the second one.
			/// </summary>
			MINNIE_DESCRIPTION,  // "Get emotional at even the slightest display of affection."
			CHILLY,  // "Chilly"
			CHILLY_DESCRIPTION,  // "Chinese takeout and binge watching shows is MOOD."
			TIMMY,  // "Timmy"
			TIMMY_DESCRIPTION,  // "Adorably well-mannered at such a young age."
			LULA,  // "Lula"
			LULA_DESCRIPTION,  // "Beware her sugar highs!"
			BEN,  // "Ben"
			BEN_DESCRIPTION,  // "This soulful kid's got some good vibrations!"
			KIM,  // "Kim"
			KIM_DESCRIPTION,  // "Extremely gullible and addicted to internet conspiracy videos. A dangerous combo."
			MIKE,  // "Mike"
			MIKE_DESCRIPTION,  // "While some call him pretentious, he is truly commited to his art."
			RONNIE,  // "Ronnie"
			RONNIE_DESCRIPTION,  // "Living her life to the fullest since she left social media 2 days ago."
			DOUG,  // "Doug"
			DOUG_DESCRIPTION,  // "Imagine being the one poor penguin that needs a floaty to swim."
			MISTY,  // "Misty"
			MISTY_DESCRIPTION,  // "Learned to dance on the arcade."
			DAN,  // "Dan"
			DAN_DESCRIPTION,  // "His gaming addiction has caused some disturbing sleeping patterns."
			BECKY,  // "Becky"
			BECKY_DESCRIPTION,  // "Will ask to see the manager. Right Now."
			/// <summary>
			/// The quoted display text "Pen Pen" contains a space, but an enum identifier cannot,
			/// so the member and the row id are PENPEN. The string lookups therefore need "PENPEN"
			/// and fail on the display text. The same applies to MADAMEPLUME, whose display text is
			/// "Madame Plume".
			/// </summary>
			PENPEN,  // "Pen Pen"
			PENPEN_DESCRIPTION,  // "Bashful to a fault. Look away, please."
			MADAMEPLUME,  // "Madame Plume"
			MADAMEPLUME_DESCRIPTION,  // "Fled dreary desk job to focus on her spiritual career."
			TRICKY,  // "Tricky"
			TRICKY_DESCRIPTION,  // "Loves to prank those he considers to be bullies."
			LOO,  // "Loo"
			LOO_DESCRIPTION,  // "Found his outfit on a Costume store and hasn't cleaned it since then."
			COOK,  // "Cook"
			COOK_DESCRIPTION,  // "Likes to pretend it's anything but a penguin."
			BIBBLE,  // "Bibble"
			BIBBLE_DESCRIPTION,  // "Doesn't own a pair of earphones but still blasts her music on the bus."
			FRED,  // "Fred"
			FRED_DESCRIPTION,  // "Eeeee Ooooh!"
			GAVIN,  // "Gavin"
			GAVIN_DESCRIPTION,  // "Moves so slowly that eventually he becomes invisible."
			BAGOO,  // "Bagoo"
			BAGOO_DESCRIPTION,  // "Loves to dance and fool around everytime a disco ball drops."
			LEIDI,  // "Leidi"
			LEIDI_DESCRIPTION,  // "She's the star of every tale."
			JOFFREY,  // "Joffrey"
			JOFFREY_DESCRIPTION,  // "He got the main role at the play and is taking it way too seriously."
			LOGAN,  // "Logan"
			LOGAN_DESCRIPTION,  // "Ladies and Gentleman! Here we start..."
			RONALD,  // "Ronald"
			RONALD_DESCRIPTION,  // "Not always happy but always smiling"
			COLETTE,  // "Colette"
			COLETTE_DESCRIPTION,  // "They call her the flying collette"
			ARMSTRONG,  // "Armstrong"
			ARMSTRONG_DESCRIPTION,  // "The strongest pingo in the world"
			ROCKY,  // "Rocky"
			ROCKY_DESCRIPTION,  // "Constantly outdoing himself."
			JACK,  // "Jack"
			JACK_DESCRIPTION,  // "Ironically prone to getting seasick!"
			DAVY,  // "Davy"
			DAVY_DESCRIPTION,  // "He fears never feeling love again."
			MARINA,  // "Marina"
			MARINA_DESCRIPTION,  // "Has and amazing voice, but its too shy to sing."
			WILL,  // "Will"
			WILL_DESCRIPTION,  // "Can't help but pet all the animals he encounters."
			CALI,  // "Cali"
			CALI_DESCRIPTION,  // "Always a step ahead. Maybe she can see the future?"
			DADA,  // "Dada"
			DADA_DESCRIPTION,  // "Doesn't speak much english, but would love to learn! "
			APOLLO,  // "Apollo"
			APOLLO_DESCRIPTION,  // "Recently discovered skirts and is never going back!"
			BALAM,  // "Balam"
			BALAM_DESCRIPTION,  // "Looks real tough with his pierced ears."
			HILDA,  // "Hilda"
			HILDA_DESCRIPTION,  // "Has a terrible habit of not eating breakfast. "
			CLEO,  // "Cleo"
			CLEO_DESCRIPTION,  // "Takes group projects way too seriously. "
			OLIVER,  // "Oliver"
			OLIVER_DESCRIPTION,  // "Only became an astronaut because someone told him the moon was made of cheese."
			JUDY,  // "Judy"
			JUDY_DESCRIPTION,  // "Got a brand new officer badge. "
			ROSS,  // "Ross"
			ROSS_DESCRIPTION,  // "His guilty pleasure is buying sketchbooks knowing he will never use them."
			ANA,  // "Ana"
			ANA_DESCRIPTION,  // "Her only indulgence is baking delicious brownies at 3 am."
			ROY,  // "Roy"
			ROY_DESCRIPTION,  // "Prefers the night shift because it makes him feel like a vigilante."
			LINKO,  // "Linko"
			LINKO_DESCRIPTION,  // "A bird of a few words."
			SPEEDY,  // "Speedy"
			SPEEDY_DESCRIPTION,  // "A little bit impatient, but you can't blame him for having to go fast."
			TURTLE,  // "Turtle"
			TURTLE_DESCRIPTION,  // "Seems like a tough guy, but hides behind his shell in awkward situations."
			GUAPO,  // "Guapo"
			GUAPO_DESCRIPTION,  // "Wait a minute... He looks oddly familiar"
			/// <summary>
			/// SPLATTY is 108 and SPLATTY_DESCRIPTION, the last member, is 109. Once the
			/// constructor has run, the highest declared value therefore equals Rows.Count - 1, so
			/// a lookup by any declared member falls inside the list.
			/// </summary>
			SPLATTY,  // "Splatty"
			SPLATTY_DESCRIPTION,  // "Leaves a colored trail everywhere she goes. Be careful, it can be slippery. "
		};

	/// <summary>
	/// Holder whose only job is to own the single instance. Because the field lives in this nested
	/// type rather than in Penguins, the object is built by this type's static initializer. The
	/// runtime runs that initializer once, under its own lock, no later than the first read of the
	/// field, so concurrent first calls to Instance still see one object.
	/// </summary>
	private class NestedPenguins
	{
		/// <summary>
		/// readonly stops the reference from being replaced after the type initializer runs, so
		/// Instance hands out the same object for the rest of the run. The object itself stays
		/// mutable, including its public Rows list and rowNames array.
		/// </summary>
		internal static readonly Penguins instance = new Penguins();
	}

      /// <summary>
      /// This is the only way to obtain the table, since the constructor is private. Every caller
      /// shares the one object, so a change made through one caller to the public Rows list or
      /// rowNames array is seen by all others and by every later lookup.
      /// </summary>
      public static Penguins Instance
      {
         get
         {
            // Reading the nested field is what causes NestedPenguins to be initialized, and with
            // it the constructor that adds all 110 rows. Because the nested type declares no
            // static constructor, the runtime may run that initialization at the first read here
            // or at any earlier point it chooses, but never twice.
            return NestedPenguins.instance;
         }
      }

		/// <summary>
		/// Holds the 110 enum member names as strings in declaration order, so rowNames[i] equals
		/// ((rowIds)i).ToString(); for example, rowNames[10] is "PONGO" and rowNames[109] is
		/// "SPLATTY_DESCRIPTION". It is a plain public array, so it has to be edited by hand
		/// alongside the enum and the Add calls whenever a row is added or moved.
		/// </summary>
		public string[] rowNames = new string[]
		{
			"BABIES_CATEGORY"
			, "KIDS_CATEGORY"
			, "SWIMMERS_CATEGORY"
			, "DREAMERS_CATEGORY"
			, "MEDIEVALS_CATEGORY"
			, "CIRCUS_CATEGORY"
			, "PIRATES_CATEGORY"
			, "ANCIENT_CATEGORY"
			, "WORKERS_CATEGORY"
			, "GAMERS_CATEGORY"
			, "PONGO"
			, "PONGO_DESCRIPTION"
			, "KEVIN"
			, "KEVIN_DESCRIPTION"
			, "MINNIE"
			, "MINNIE_DESCRIPTION"
			, "CHILLY"
			, "CHILLY_DESCRIPTION"
			, "TIMMY"
			, "TIMMY_DESCRIPTION"
			, "LULA"
			, "LULA_DESCRIPTION"
			, "BEN"
			, "BEN_DESCRIPTION"
			, "KIM"
			, "KIM_DESCRIPTION"
			, "MIKE"
			, "MIKE_DESCRIPTION"
			, "RONNIE"
			, "RONNIE_DESCRIPTION"
			, "DOUG"
			, "DOUG_DESCRIPTION"
			, "MISTY"
			, "MISTY_DESCRIPTION"
			, "DAN"
			, "DAN_DESCRIPTION"
			, "BECKY"
			, "BECKY_DESCRIPTION"
			, "PENPEN"
			, "PENPEN_DESCRIPTION"
			, "MADAMEPLUME"
			, "MADAMEPLUME_DESCRIPTION"
			, "TRICKY"
			, "TRICKY_DESCRIPTION"
			, "LOO"
			, "LOO_DESCRIPTION"
			, "COOK"
			, "COOK_DESCRIPTION"
			, "BIBBLE"
			, "BIBBLE_DESCRIPTION"
			, "FRED"
			, "FRED_DESCRIPTION"
			, "GAVIN"
			, "GAVIN_DESCRIPTION"
			, "BAGOO"
			, "BAGOO_DESCRIPTION"
			, "LEIDI"
			, "LEIDI_DESCRIPTION"
			, "JOFFREY"
			, "JOFFREY_DESCRIPTION"
			, "LOGAN"
			, "LOGAN_DESCRIPTION"
			, "RONALD"
			, "RONALD_DESCRIPTION"
			, "COLETTE"
			, "COLETTE_DESCRIPTION"
			, "ARMSTRONG"
			, "ARMSTRONG_DESCRIPTION"
			, "ROCKY"
			, "ROCKY_DESCRIPTION"
			, "JACK"
			, "JACK_DESCRIPTION"
			, "DAVY"
			, "DAVY_DESCRIPTION"
			, "MARINA"
			, "MARINA_DESCRIPTION"
			, "WILL"
			, "WILL_DESCRIPTION"
			, "CALI"
			, "CALI_DESCRIPTION"
			, "DADA"
			, "DADA_DESCRIPTION"
			, "APOLLO"
			, "APOLLO_DESCRIPTION"
			, "BALAM"
			, "BALAM_DESCRIPTION"
			, "HILDA"
			, "HILDA_DESCRIPTION"
			, "CLEO"
			, "CLEO_DESCRIPTION"
			, "OLIVER"
			, "OLIVER_DESCRIPTION"
			, "JUDY"
			, "JUDY_DESCRIPTION"
			, "ROSS"
			, "ROSS_DESCRIPTION"
			, "ANA"
			, "ANA_DESCRIPTION"
			, "ROY"
			, "ROY_DESCRIPTION"
			, "LINKO"
			, "LINKO_DESCRIPTION"
			, "SPEEDY"
			, "SPEEDY_DESCRIPTION"
			, "TURTLE"
			, "TURTLE_DESCRIPTION"
			, "GUAPO"
			, "GUAPO_DESCRIPTION"
			, "SPLATTY"
			, "SPLATTY_DESCRIPTION"
		};

		/// <summary>
		/// The row store that every lookup indexes into. Position i holds the row whose first
		/// constructor argument spells the name of enum value i. Field initializers run before the
		/// constructor body, so the list already exists, empty, when the Add calls start. Because
		/// the list is public and mutable, adding, removing or reordering entries from outside
		/// shifts the positions that every lookup assumes.
		/// </summary>
		public List<PenguinsRow > Rows = new List<PenguinsRow >();

		// Constructor
		private Penguins()
		{
			// Each PenguinsRow is built from fifteen strings: first the row id, spelled exactly
			// like the matching rowIds member, then fourteen text values. In the rows listed here,
			// the second and third values are English text, usually identical, and the other
			// twelve give the same entry in other languages and scripts. The Add order is the
			// lookup order: this first call lands at index 0, the value of BABIES_CATEGORY, and
			// each following call takes the next index.
			Rows.Add(new PenguinsRow("BABIES_CATEGORY", "Babies", "Babies", "Bebés", "Bébés", "Bebês", "Малыши", "宝宝", "寶寶", "赤ちゃん", "Babys", "Bambini", "아기", "เด็กน้อย", "Bayi"));
			Rows.Add(new PenguinsRow("KIDS_CATEGORY", "Kids", "Kids", "Niños", "Jeunes", "Crianças", "Дети", "幼儿", "兒童", "子ども", "Kinder", "Ragazzi", "꼬마", "เด็ก", "Kanak-kanak"));
			Rows.Add(new PenguinsRow("SWIMMERS_CATEGORY", "Swimmers", "Swimmers", "Nadadores", "Nageurs", "Nadadores", "Пловцы", "游泳者", "游泳者", "スイマー", "Schwimmer", "Nuotatori", "수영 선수", "นักว่ายน้ำ", "Perenang"));
			Rows.Add(new PenguinsRow("DREAMERS_CATEGORY", "Dreamers", "Dreamers", "Soñadores", "Rêveurs", "Sonhadores", "Мечтатели", "梦想家", "夢想家", "ドリーマー", "Träumer", "Sognatori", "꿈을 좇는 자", "นักฝัน", "Pelamun"));
			Rows.Add(new PenguinsRow("MEDIEVALS_CATEGORY", "Medievals", "Medievals", "Medievales", "Moyen-âge", "Medievais", "Средневековье", "中世纪", "中古騎士", "中世", "Mittelalter", "Medievali", "중세", "ยุคกลาง", "Zaman Pertengahan"));
			Rows.Add(new PenguinsRow("CIRCUS_CATEGORY", "Circus", "Circus", "Circo", "Cirque", "Circenses", "Цирк", "马戏团", "馬戲團", "サーカス", "Zirkus", "Circo", "서커스", "โรงละครสัตว์", "Sarkas"));
			Rows.Add(new PenguinsRow("PIRATES_CATEGORY", "Pirates", "Pirates", "Piratas", "Pirates", "Piratas", "Пираты", "海盗", "海盜", "海賊", "Piraten", "Pirati", "해적", "โจรสลัด", "Lanun"));
			Rows.Add(new PenguinsRow("ANCIENT_CATEGORY", "Ancient", "Ancient", "Antiguos", "Antiquité", "Antigos", "Древность", "古代", "長者", "古代", "Urzeit", "Antichi", "고대", "โบราณ", "Kuno"));
			Rows.Add(new PenguinsRow("WORKERS_CATEGORY", "Workers", "Workers", "Trabajadores", "Ouvriers", "Trabalhadores", "Работники", "上班族", "工人", "働き者", "Arbeiter", "Lavoratori", "노동자", "คนงาน", "Pekerja"));
			// GAMERS_CATEGORY is added at index 9, the last of the ten category rows. The next Add
			// starts the penguin pairs at index 10, which is why PONGO has the value 10 in rowIds.
			Rows.Add(new PenguinsRow("GAMERS_CATEGORY", "Gamers", "Gamers", "Gamers", "Joueurs", "Gamers", "Игроки", "玩家", "電玩好手", "ゲーマー", "Spieler", "Giocatori", "게이머", "นักเล่นเกม", "Pemain"));
			// This first penguin name row goes to index 10 (PONGO), and the description row added
			// right after it goes to 11 (PONGO_DESCRIPTION). Every penguin needs both calls, name
			// first, so that its two enum members resolve to the intended rows.
			Rows.Add(new PenguinsRow("PONGO", "Pongo", "Pongo", "Pongo", "Pongo", "Pongo", "Понго", "庞哥", "澎寶", "ポンゴ", "Pongo", "Pongo", "퐁고", "ปองโก", "Pongo"));
			Rows.Add(new PenguinsRow("PONGO_DESCRIPTION", "Understandably worried about carbon emissions.", "Understandably worried about carbon emissions.", "Con toda razón está preocupado por los gases de efecto invernadero.", "Les émissions de gaz à effet de serre l'inquiètent, et on le comprend.", "Preocupa-se com emissões de carbono, o que é compreensível.", "По понятным причинам переживает из-за глобального потепления.", "不无道理地担忧着碳排放问题。", "合理地擔心碳排放量。", "当然のことながら炭素排出量の削減について心配している。", "Verständlicherweise besorgt wegen Kohlendioxidemissionen.", "Comprensibilmente preoccupato per le emissioni di gas serra.", "걱정거리는 당연하게도 탄소 배출 문제랍니다", "เป็นกังวลเกี่ยวกับการปล่อยแก๊สคาร์บอน", "Memahami kebimbangan tentang pelepasan karbon."));
			Rows.Add(new PenguinsRow("KEVIN", "Kevin", "Kevin", "Kevin", "Kévin", "Kevin", "Кевин", "凯文", "凱文", "ケビン", "Kevin", "Kevin", "케빈", "เควิน", "Kevin"));
			Rows.Add(new PenguinsRow("KEVIN_DESCRIPTION", "A tad too attached to his virtual pets", "A tad too attached to his virtual pets", "Un poco muy apegado a sus mascotas virtuales.", "Il est un poil trop attaché à ses animaux virtuels", "É apegado demais aos seus bichinhos virtuais.", "Слишком привязан к своим виртуальным питомцам.", "有点太依恋他的虚拟宠物了", "太黏他的虛擬寵物了", "仮想ペットに愛情を注ぎすぎている男の子", "Hängt ein bisschen zu sehr an seinen virtuellen Haustieren.", "Un po' troppo affezionato ai suoi animali virtuali.", "가상 애완동물에 집착하는 어린 친구예요", "เป็นผู้ชายแต่ชอบสัตว์เลี้ยงสุด ๆ", "Terlalu rapat dengan haiwan mayanya"));
			Rows.Add(new PenguinsRow("MINNIE", "Minnie", "Minnie", "Minnie", "Minnie", "Minnie", "Минни", "明妮", "米妮", "ミニー", "Minnie", "Minnie", "미니", "มินนี่", "Minnie"));
			// Here the second and third values differ ("Get emotional" against "Gets emotional").
			// The rest of the row is unaffected, because each value is stored as its own string.
			Rows.Add(new PenguinsRow("MINNIE_DESCRIPTION", "Get emotional at even the slightest display of affection.", "Gets emotional at even the slightest display of affection.", "Se pone muy emocional ante cualquier muestra de afecto.", "Le moindre geste d'affection la fait pleurer.", "Fica emotiva com as demonstrações de afeto mais insignificantes.", "Даже при малейшем проявлении чувств бросается в слезы.", "哪怕是最轻微的情感流露也会引发情绪波动。", "即使是最輕微的感情，也會被感染情緒。", "ちょっどでも愛情を示されると興奮する。", "Wird beim kleinsten Anzeichen von Zuneigung total emotional.", "Si emoziona alla minima manifestazione di affetto.", "요만큼만 애착을 보여줘도 감동해버린답니다.", "ตื้นตันใจสุด ๆ ถ้ามีคนแสดงความรักให้", "Beremosi sekalipun dengan sedikit kasih sayang."));
			Rows.Add(new PenguinsRow("CHILLY", "Chilly", "Chilly", "Chilly", "Pépère", "Friorento", "Чилли", "奇利", "小冷", "チリー", "Chilly", "Chilly", "칠리", "ชิลลี่", "Chilly"));
			Rows.Add(new PenguinsRow("CHILLY_DESCRIPTION", "Chinese takeout and binge watching shows is MOOD.", "Chinese takeout and binge watching shows is MOOD.", "Su estilo es pedir comida china y maratonear series de televisión.", "Il n'y a rien de mieux que de manger chinois devant la télé.", "Nada como pedir comida chinesa e assistir a um monte de séries.", "Поедание китайской еды под просмотр сериалов — это стиль жизни.", "最喜欢中餐外卖和狂看综艺。", "叫中餐外賣配電視最棒了。", "中華料理の出前とTVシリーズの一気見が趣味。", "Chinesisches Essen bestellen und laufend TV-Shows gucken - zu gut.", "Ha voglia di mangiare cibo cinese e guardare spettacoli senza sosta.", "TV를 보면서 배달 음식을 먹고 마시는 걸 즐긴답니다", "ไม่ขออะไรนอกจากอาหารกล่องแล้วก็ดูหนังทั้งวัน", "Makanan Cina bungkus dan menonton rancangan berlebihan adalah MOOD."));
			Rows.Add(new PenguinsRow("TIMMY", "Timmy", "Timmy", "Timmy", "Timmy", "Timmy", "Тимми", "提米", "提米", "ティミー", "Timmy", "Timmy", "티미", "ทิมมี่", "Timmy"));
			Rows.Add(new PenguinsRow("TIMMY_DESCRIPTION", "Adorably well-mannered at such a young age.", "Adorably well-mannered at such a young age.", "Adoráblemente educado desde tan joven.", "Si jeune, et déjà si bien élevé.", "Tão novinho e tão bem-educado.", "Очень милый воспитанный пингвинчик.", "年轻小小，却彬彬有礼得可爱。", "年紀這麼小就這麼有禮貌。", "こんなに若いのに行儀が良くてかわいい。", "Bewundernswert gut erzogen für sein Alter.", "Straordinariamente ben educato per essere tanto giovane.", "어린데도 예의가 발라서 사랑스럽죠", "มารยาทงามแม้อายุยังน้อย", "Sungguh bersopan pada usia muda."));
			Rows.Add(new PenguinsRow("LULA", "Lula", "Lula", "Lula", "Lula", "Lula", "Лула", "露拉", "盧拉", "ルーラ", "Lula", "Lula", "룰라", "ลุลา", "Lula"));
			Rows.Add(new PenguinsRow("LULA_DESCRIPTION", "Beware her sugar highs!", "Beware her sugar highs!", "¡Cuídate de cómo se pone con el azucar!", "Ne lui faites pas manger trop de sucre\u00A0!", "Cuidado quando ela comer doces demais!", "После сладкого она становится просто неуправляемой!", "小心她吃完甜食后的亢奋劲！", "小心她吃太多糖很亢奮！", "砂糖食べ過ぎて興奮することあり！", "Vorsicht, wenn sie zu viel Zucker im Blut hat!", "Fa' attenzione alla sua iperattività!", "단 걸 먹으면 흥분하니 조심해요!", "ระวังหน่อยละกัน เธอเสียงหวานสุด ๆ!", "Berhati-hati dengan gulanya yang tinggi!"));
			Rows.Add(new PenguinsRow("BEN", "Ben", "Ben", "Ben", "Ben", "Ben", "Бен", "本", "小班", "ベン", "Ben", "Ben", "벤", "เบ็น", "Ben"));
			Rows.Add(new PenguinsRow("BEN_DESCRIPTION", "This soulful kid's got some good vibrations!", "This soulful kid's got some good vibrations!", "¡Este chico contemplativo tiene buena vibra!", "Ce gamin a la danse dans le sang\u00A0!", "Este garoto emotivo tem o astral lá em cima!", "Волны добра исходят от этого чуткого мальчика!", "这位情感丰沛的小孩会有些美妙的情绪！", "這個深情的孩子很能引起共鳴！", "とにかく感性豊かな子！", "Dieses gefühlvolle Kind sorgt für gute Vibrations!", "Questo ragazzo appassionato emana vibrazioni positive!", "소울 넘치는 이 친구는 바이브레이션이 참 좋죠!", "ร้องเพลงกินใจ เต้นเก่งอีกด้วย!", "Kanak-kanak yang penuh emosi ini ada semangat yang baik!"));
			Rows.Add(new PenguinsRow("KIM", "Kim", "Kim", "Kim", "Kim", "Kim", "Ким", "金姆", "小金", "キム", "Kim", "Kim", "킴", "คิม", "Kim"));
			Rows.Add(new PenguinsRow("KIM_DESCRIPTION", "Extremely gullible and addicted to internet conspiracy videos. A dangerous combo.", "Extremely gullible and addicted to Internet conspiracy videos. A dangerous combo.", "Su credubilidad y adicción a videos de conspiraciones en Internet hacen una dupla peligrosa.", "Très naïve et accro aux vidéos de conspiration sur internet. Ça ne fait jamais bon ménage.", "Extremamente ingênuo e viciado em vídeos de conspiração da Internet. Uma combinação perigosa.", "Мнительный пингвиненок, который верит всему, что говорят в видео о теории заговора.", "极易受骗并且沉迷于网络阴谋视频。很危险的特性组合。", "很容易上當又愛沉迷網路上的陰謀論影片。很危險的組合。", "非常に騙されやすく、インターネットの陰謀動画をいつも見ている。危険な組み合わせ。", "Extrem leichtgläubig und süchtig nach Verschwörungsvideos im Internet. Eine gefährliche Kombination.", "Un gran credulone che ama guardare video cospirazionisti su Internet. Una combinazione pericolosa.", "귀가 무척 얇고 인터넷 가짜 뉴스 영상에 푹 빠져 있어요. 끔찍한 조합이죠", "โดนหลอกง่ายและชอบดูวิดีโอเกี่ยวกับทฤษฎีแปลก ๆ บนอินเทอร์เน็ต พอเป็นอย่างนี้เลยน่ากลัวมาก", "Sangat mudah tertipu dan ketagih kepada video konspirasi Internet. Gabungan berbahaya."));
			Rows.Add(new PenguinsRow("MIKE", "Mike", "Mike", "Mike", "Mike", "Mike", "Майк", "迈克", "麥克", "マイク", "Mike", "Mike", "마이크", "ไมค์", "Mike"));
			// Each \" escape becomes a literal double-quote character inside the stored text. The
			// same escape appears in COLETTE_DESCRIPTION's Spanish and German values and in the
			// Korean value of OLIVER_DESCRIPTION.
			Rows.Add(new PenguinsRow("MIKE_DESCRIPTION", "While some call him pretentious, he is truly commited to his art.", "While some call him pretentious, he is truly commited to his art.", "Aunque algunos lo llamen \"pretencioso\", está comprometido con su arte.", "Certains le trouvent prétentieux, mais il est juste passionné par son art.", "Embora alguns o chamem de pretensioso, ele está mesmo comprometido com sua arte.", "Этот пингвиненок посвятил свою жизнь искусству, и вовсе он не выпендривается.", "虽然有人说他自命不凡，但他确实致力于他的艺术。", "雖然有些人說他很假，但他真的很認真在做。", "気取っているって言うペンギンもいるけど、自分の芸術にかなり熱心。", "Man mag ihn überheblich nennen, aber er ist seiner Kunst wirklich verbunden.", "Alcuni lo definiscono pretenzioso, ma tiene molto alla sua arte.", "허세라는 소리도 듣지만, 진심으로 예술에 전념하는 친구죠", "บางคนบอกว่าเขาขี้เก๊ก แต่ความจริงเขามีความเป็นศิลปินมากเลยนะ", "Walaupun ada yang memanggilnya megah, dia benar-benar komited dengan seninya."));
			Rows.Add(new PenguinsRow("RONNIE", "Ronnie", "Ronnie", "Ronnie", "Ronnie", "Ronnie", "Ронни", "罗妮", "羅妮", "ロニー", "Ronnie", "Ronnie", "로니", "รอนนี่", "Ronnie"));
			Rows.Add(new PenguinsRow("RONNIE_DESCRIPTION", "Living her life to the fullest since she left social media 2 days ago.", "Living her life to the fullest since she left social media 2 days ago.", "Vive su mejor vida desde hace 2 días que dejó las redes sociales.", "Elle vit sa vie à cent à l'heure depuis qu'elle a quitté les réseaux sociaux. Depuis avant-hier, en fait.", "Vive sua vida intensamente desde que abandonou as redes sociais há dois dias.", "Наслаждается полноценной жизнью: вот уже два дня она не выходила в Интернет.", "自从她两天前不再挂在社交媒体上后，她的生活过得非常充实。", "自從 2 天前停用社群媒體後，生活變得很充實。", "2日前にソーシャルメディアを卒業してから人生満喫中。", "Genießt ihr Leben in vollen Zügen, seit sie sich vor 2 Tagen von den sozialen Medien verabschiedet hat.", "Vive appieno la sua vita da quando ha abbandonato i social media 2 giorni fa.", "이틀 전에 SNS를 관둬서인지 아주 보람차게 지내고 있어요", "ใช้ชีวิตตามใจชอบเนื่องจากเธอไม่แตะโซเชียลมีเดียมา 2 วันแล้ว", "Dia memanfaatkan kehidupannya dengan baik sejak dia meninggalkan media sosial 2 hari yang lalu."));
			Rows.Add(new PenguinsRow("DOUG", "Doug", "Doug", "Doug", "Doug", "Doug", "Даг", "道格", "道格", "ダグ", "Doug", "Doug", "더그", "ดั๊ก", "Doug"));
			Rows.Add(new PenguinsRow("DOUG_DESCRIPTION", "Imagine being the one poor penguin that needs a floaty to swim.", "Imagine being the one poor penguin that needs a floaty to swim.", "Imagínate ser el pobre pingüino que necesita un flotador para nadar.", "C'est le seul pingouin qui a besoin d'un flotteur pour nager. Le pauvre.", "Imagine como é ser o único pinguim que precisa de uma boia para nadar.", "Что же это за пингвин, если он даже плавать без круга не умеет?", "这只可怜的企鹅竟然需要浮板才能游泳。", "想像一下，一隻需要浮板才能游泳的企鵝有多可憐。", "泳ぐためには浮き輪が必要なかわいそうなペンギンを想像してみてよ。", "Stell dir vor, du wärst der eine arme Pinguin, der eine Schwimmhilfe braucht.", "Immagina di essere il povero pinguino che ha bisogno di un galleggiante per nuotare.", "튜브가 없으면 수영조차 못 하는 가엾은 펭귄을 한 번 상상해보세요", "ลองจินตนาการดูว่าเขาจะรู้สึกแย่แค่ไหนที่เป็นเพนกวินแต่ยังต้องใช้ห่วงลอยน้ำ", "Membayangkan menjadi penguin miskin yang memerlukan pelampung untuk berenang."));
			Rows.Add(new PenguinsRow("MISTY", "Misty", "Misty", "Misty", "Misty", "Misty", "Мисти", "蜜斯蒂", "濛濛", "ミスティー", "Misty", "Misty", "미스티", "มิสตี้", "Misty"));
			Rows.Add(new PenguinsRow("MISTY_DESCRIPTION", "Learned to dance on the arcade.", "Learned to dance on the arcade.", "Aprendió a bailar en las maquinitas.", "Elle a appris à danser dans les salles d'arcade.", "Aprendeu a dançar no fliperama.", "Научилась танцевать в зале игровых автоматов.", "学会了在街机上跳舞。", "學會在遊戲機上跳舞。", "アーケードゲームでダンスを学んだ。", "Hat mithilfe von Videospielen das Tanzen gelernt.", "Ha imparato a ballare agli arcade.", "회랑에서 춤추는 법을 배웠죠", "เรียนวิธีการเต้นมาจากเกมเต้น", "Belajar menari di arked."));
			Rows.Add(new PenguinsRow("DAN", "Dan", "Dan", "Dan", "Dan", "Dan", "Дэн", "丹", "阿丹", "ダン", "Dan", "Dan", "댄", "แดน", "Dan"));
			Rows.Add(new PenguinsRow("DAN_DESCRIPTION", "His gaming addiction has caused some disturbing sleeping patterns.", "His gaming addiction has caused some disturbing sleeping patterns.", "Su adicción a los juegos ha causado que duerma muy mal.", "Son addiction aux jeux l'empêche d'avoir un rythme de sommeil normal.", "Seu vício em videogames causou padrões de sono preocupantes.", "Из-за игромании его режим сна совсем сбился.", "他的游戏瘾已经导致了一些令人不安的睡眠模式。", "他因為玩遊戲成癮而有令人不安的睡眠習慣。", "ゲーム中毒のせいで睡眠パターンがめっちゃくちゃ。", "Seine Spielsucht hat zu beunruhigenden Schlafgewohnheiten geführt.", "La sua dipendenza dai giochi gli ha causato dei disturbi del sonno.", "게임 중독 때문에 잠을 제대로 못 자고 있답니다", "ติดเกมมากจนนอนหลับไม่เป็นเวลา", "Ketagihannya bermain telah menyebabkan pola tidur yang mengganggu."));
			Rows.Add(new PenguinsRow("BECKY", "Becky", "Becky", "Becky", "Becky", "Becky", "Бекки", "贝奇", "貝基", "ベッキー", "Becky", "Becky", "베키", "เบกกี้", "Becky"));
			Rows.Add(new PenguinsRow("BECKY_DESCRIPTION", "Will ask to see the manager. Right Now.", "Will ask to see the manager. Right Now.", "Es la que siempre quiere hablar con el gerente.", "C'est le genre à demander à voir ton supérieur. Maintenant.", "Vai pedir para falar com o gerente. Imediatamente.", "Из тех, что просит позвать менеджера. Немедленно.", "会要求见经理。马上。", "會要求找經理來。現在。馬上。", "責任者を呼ぶタイプ。今すぐ。", "Ist der Typ Kunde, der den Chef sprechen möchte. Und zwar sofort.", "Chiederà di vedere il direttore. Subito.", "관리자 좀 보자고 합시다. 지금 당장요", "เวลาไม่พอใจอะไรที่ร้านค้าก็จะขอพบผู้จัดการเสมอ และต้องได้พบในตอนนั้นเลย", "Akan meminta untuk berjumpa pengurus. Sekarang."));
			// The display values keep the space in "Pen Pen", but the first argument, like the
			// enum member, is PENPEN without a space. That id, not the display text, is what the
			// string lookups accept.
			Rows.Add(new PenguinsRow("PENPEN", "Pen Pen", "Pen Pen", "Pen Pen", "Pin pin", "Pen Pen", "Пэн-Пэн", "笔笔", "潘潘", "ペンペン", "Pen Pen", "Pen Pen", "펜펜", "เพ็นเพ็น", "Pen Pen"));
			Rows.Add(new PenguinsRow("PENPEN_DESCRIPTION", "Bashful to a fault. Look away, please.", "Bashful to a fault. Look away, please.", "Demasiado penosa, por favor no la veas.", "Timide. Trop timide. Ne le regarde pas comme ça.", "A timidez em pessoa. Olhe para outro lado, por favor.", "Тот еще стесняшка. Не смотри на него, а то покраснеет.", "一犯错就脸红。请不要盯着看。", "害怕犯錯。不要看，拜託。", "失敗を恥ずかしがる。あっち見てて。お願い。", "Schüchtern bis zum Umfallen. Guck bitte woanders hin.", "La timidezza fatta persona. Per favore, distogli lo sguardo.", "실수가 부끄럽다네요. 시선을 돌려주세요", "ขี้อายสุด ๆ บอกแล้วว่าอย่าจ้องฉัน", "Malu dengan kesalahan. Tolong jangan tengok."));
			Rows.Add(new PenguinsRow("MADAMEPLUME", "Madame Plume", "Madame Plume", "Madame Plume", "Madame Plume", "Madame Pluma", "Мадам Плюмаж", "普莱姆夫人", "華羽夫人", "マダムプラム", "Madame Plume", "Madame Plume", "플럼 부인", "มาดาม พลัม", "Madame Plume"));
			Rows.Add(new PenguinsRow("MADAMEPLUME_DESCRIPTION", "Fled dreary desk job to focus on her spiritual career.", "Fled dreary desk job to focus on her spiritual career.", "Dejó la vida de godín para concentrarte en su carrera espiritual.", "A quitté son travail de secrétaire pour se concentrer sur sa carrière spirituelle.", "Abandonou um emprego burocrático tedioso para focar na sua carreira espiritual.", "Не раздумывая бросила работу в офисе, чтобы стать экстрасенсом.", "逃离沉闷的案头工作，专注于她的精神事业。", "逃離沉悶的辦公桌工作，專注追求心靈之旅。", "スピリチュアルな仕事に集中するために、退屈なオフィスワークから逃亡。", "Hat ihren öden Schreibtischjob aufgegeben, um sich ihrer spirituellen Entwicklung zu widmen.", "Ha lasciato un noioso lavoro in ufficio per concentrarsi sulla sua carriera spirituale.", "본격적인 점술사 생활을 위해 따분한 사무직을 버렸어요", "ลาออกจากงานประจำที่ทำให้เธอเศร้าแล้วกลายมาเป็นแม่หมอ", "Meninggalkan kerja pejabatnya untuk menumpukan pada kerjayanya yang berkaitan rohani."));
			Rows.Add(new PenguinsRow("TRICKY", "Tricky", "Tricky", "Tricky", "Loki", "Travesso", "Приколли", "小淘气", "小狡猾", "トリッキー", "Tricky", "Tricky", "트리키", "ทริกกี้", "Tricky"));
			Rows.Add(new PenguinsRow("TRICKY_DESCRIPTION", "Loves to prank those he considers to be bullies.", "Loves to prank those he considers to be bullies.", "Le fascina molestar a los bravucones.", "Adore jouer des tours à ceux qu'il considère comme des brutes.", "Adora zoar quem ele acha que é valentão.", "Обожает жестко подшучивать над теми, кто обижает других.", "喜欢戏弄那些他认为是恶霸的人。", "喜歡對那些他認為是惡霸的人惡作劇。", "彼がいじめっ子と判断したペンギンにイタズラするのが大好き。", "Legt gerne die rein, die er für Rüpel hält.", "Adora fare scherzi a tutti coloro che considera dei bulli.", "약자를 괴롭히는 친구들을 골탕 먹이는 걸 좋아한답니다", "ชอบแกล้งคนที่เขามองว่าเป็นคนเกเร", "Suka mengusik orang yang dianggapnya sebagai pembuli."));
			Rows.Add(new PenguinsRow("LOO", "Loo", "Loo", "Loo", "Lou", "Cheirinho", "Лу", "卢", "小路", "ルー", "Loo", "Loo", "루", "ลู", "Loo"));
			Rows.Add(new PenguinsRow("LOO_DESCRIPTION", "Found his outfit on a Costume store and hasn't cleaned it since then.", "Found his outfit on a Costume store and hasn't cleaned it since then.", "Consiguió su atuendo en una tienda de empeño y no lo ha lavado.", "A trouvé sa tenue dans un magasin de costumes et ne l'a jamais lavé depuis.", "Achou sua roupa numa loja de fantasias e nunca mais lavou.", "Раздобыл свой прикид в прокате карнавальных костюмов.", "在一家服装店买到这身衣服后，就再也没有清洗过。", "在道具商店找到他的衣服，從那時起就沒洗過。", "服をコスチュームストアで見つけたけど、それ以来洗っていない。", "Hat sein Outfit in einem Kostümladen gefunden und seitdem nicht gewaschen.", "Ha trovato il suo vestito in un negozio di costumi e da allora non l'ha mai pulito.", "한 옷가게에서 지금 복장을 사 입은 뒤로 한 번도 세탁한 적이 없다는군요", "ซื้อชุดมาจากร้านขายเสื้อผ้ามือสอง แล้วก็ใส่เลยโดยไม่ซัก", "Menemui pakaiannya di kedai Kostum dan tidak pernah membasuhnya sejak itu."));
			Rows.Add(new PenguinsRow("COOK", "Cook", "Cook", "Cook", "Chef", "Cook", "Кук", "库克", "酷客", "クック", "Cook", "Cook", "쿡", "กุ๊ก", "Cook"));
			Rows.Add(new PenguinsRow("COOK_DESCRIPTION", "Likes to pretend it's anything but a penguin.", "Likes to pretend it's anything but a penguin.", "Le gusta imaginarse que es cualquier cosa, excepto un pingüino.", "Il fait semblant d'être tout sauf un pingouin.", "Gosta de fingir que é qualquer coisa, menos um pinguim.", "Хочет быть кем угодно, только не пингвином.", "喜欢假装自已是企鹅以外的任何东西。", "喜歡假裝自己不是企鵝。", "ペンギンのふりをするのが好き。", "Gibt gerne vor, etwas anderes zu sein, aber bloß kein Pinguin.", "Gli piace fingere di non essere un pinguino.", "펭귄이 아닌 척하는 걸 즐기는 친구예요", "ชอบทำตัวเหมือนว่าตัวเองไม่ใช่เพนกวิน", "Suka berpura-pura menjadi apa sahaja selain penguin."));
			Rows.Add(new PenguinsRow("BIBBLE", "Bibble", "Bibble", "Bibble", "Bibi", "Bibble", "Бибби", "比波", "比博", "ビブル", "Bibble", "Bibble", "비블", "บิบเบิ้ล", "Bibble"));
			Rows.Add(new PenguinsRow("BIBBLE_DESCRIPTION", "Doesn't own a pair of earphones but still blasts her music on the bus.", "Doesn't own a pair of earphones but still blasts her music on the bus.", "No se quiere comprar unos audífonos y prefiere poner sus bocinas a máximo volumen en el camión.", "Elle n'a pas d'écouteurs, alors elle met sa musique à fond dans le bus.", "Não tem fones de ouvido, mas gosta de bancar a DJ de ônibus.", "В автобусе слушает музыку на полную громкость — и без наушников.", "没有耳机，却仍在公交车上公放音乐。", "沒戴耳機，但還是在公車上放音樂。", "イヤフォンは持っていないけど、バスで音楽を爆音で聴く。", "Hat keine Kopfhörer, dreht ihre Musik im Bus aber trotzdem voll auf.", "Non ha un paio di cuffie, ma le piace mettere la musica a tutto volume sull'autobus.", "이어폰도 없으면서 버스가 떠나갈 정도로 음악을 크게 틀어놓는답니다", "ไม่มีหูฟังแต่ก็ยังชอบฟังเพลงเสียงดังบนรถเมล์", "Tidak memiliki fon telinga tetapi masih memasang muziknya dengan kuat di dalam bas."));
			Rows.Add(new PenguinsRow("FRED", "Fred", "Fred", "Fred", "Fred", "Fred", "Фред", "弗雷德", "阿雷", "フレッド", "Fred", "Fred", "프레드", "เฟรด", "Fred"));
			Rows.Add(new PenguinsRow("FRED_DESCRIPTION", "Eeeee Ooooh!", "Eeeee Ooooh!", "¡Iiiiiiiiii Oooooo!", "Hééééé ooooooh\u00A0!", "Lá, lá, lááá!", "Бреньк-бреньк!", "咿咿咿哦哦哦！", "咿咿咿喔喔喔！", "いえっほぉー！", "Iiiiiih, ooooooh!", "Eeeee Ooooh!", "우우우 오오오!", "มาฟังฉันบรรเลงเพลงไหม?", "Eeeee Ooooh!"));
			Rows.Add(new PenguinsRow("GAVIN", "Gavin", "Gavin", "Gavin", "Drakse", "Gavin", "Гавейн", "盖文", "加文", "ギャビン", "Gavin", "Gavin", "개빈", "เกวิน", "Gavin"));
			Rows.Add(new PenguinsRow("GAVIN_DESCRIPTION", "Moves so slowly that eventually he becomes invisible.", "Moves so slowly that eventually he becomes invisible.", "Se puede mover tan lento que se hace invisible.", "Bouge si lentement qu'il en devient invisible.", "É tão lento que acaba ficando invisível.", "Двигается так тихо и незаметно, что кажется, будто он невидимка.", "移动速度慢到最后变得隐形。", "動作慢到最後變成隱形。", "ゆっくり動くから最終的に透明になる。", "Bewegt sich so langsam, dass er mit der Zeit unsichtbar wird.", "Si muove tanto lentamente da diventare invisibile.", "너무 늦게 움직이더니 결국 투명한 존재가 되었어요", "เคลื่อนไหวช้าเกินจนกลายเป็นจุดเด่นในการพรางตัว", "Bergerak terlalu perlahan sehingga dia tidak kelihatan."));
			Rows.Add(new PenguinsRow("BAGOO", "Bagoo", "Bagoo", "Bagú", "Bagoo", "Bagu", "Багу", "本戈", "巴古", "バゴー", "Bagoo", "Bagoo", "바구", "บากู", "Bagoo"));
			Rows.Add(new PenguinsRow("BAGOO_DESCRIPTION", "Loves to dance and fool around everytime a disco ball drops.", "Loves to dance and fool around everytime a disco ball drops.", "Se prende cuando sale la bola disco y se pone a bailar.", "Adore danser et s'amuser dès qu'il voit une boule disco.", "Adora dançar e curtir sempre que um globo espelhado aparece.", "Начинает радостно скакать и плясать при виде диско-шара.", "每次迪斯科球落下时，就喜欢跳舞和耍宝。", "每次只要有派對球掉下來就會開始亂跳舞。", "ディスコボールがあると、いつも踊って遊びたくなる。", "Tanzt und albert herum, sobald das Discolicht angeht.", "Adora ballare e divertirsi ogni volta che trova una palla da discoteca.", "디스코 볼이 떨어질 때마다 춤추고 노닥거리는 걸 좋아해요", "ชอบเต้นแล้วก็แกล้งคนอื่นในคืนปาร์ตี้", "Suka menari dan bermain setiap kali bola disko jatuh."));
			Rows.Add(new PenguinsRow("LEIDI", "Leidi", "Leidi", "Leidi", "Leidi", "Leidi", "Лэйди", "莱蒂", "女士", "レイディ", "Leidi", "Leidi", "레이디", "เลดี้", "Leidi"));
			Rows.Add(new PenguinsRow("LEIDI_DESCRIPTION", "She's the star of every tale.", "She's the star of every tale.", "Es la estrella de cada cuento.", "C'est la star de toutes les histoires.", "Ela é a estrela de todos os contos.", "Главная героиня всех историй.", "到哪都自带主角光环。", "她是每個故事中的明星。", "あらゆる物語のスター。", "Sie ist die Heldin jeder Geschichte.", "È la stella di tutti i racconti.", "모든 이야기의 주인공이죠", "เธอคือดาวเด่นในเทพนิยายทุกเรื่อง", "Dia bintang dalam setiap cerita."));
			Rows.Add(new PenguinsRow("JOFFREY", "Joffrey", "Joffrey", "Joffrey", "Joffrey", "Joffrey", "Джоффри", "杰弗里", "喬佛里", "ジョフリー", "Joffrey", "Joffrey", "조퍼리", "เจฟฟรี่", "Joffrey"));
			Rows.Add(new PenguinsRow("JOFFREY_DESCRIPTION", "He got the main role at the play and is taking it way too seriously.", "He got the main role at the play and is taking it way too seriously.", "Le dieron el papel principal en una obra y se lo está tomando muy en serio.", "Il a décroché le premier rôle dans une pièce et il prend ça beaucoup trop au sérieux.", "Ele conseguiu o papel principal da peça e está levando a sério demais.", "Получил главную роль в пьесе и чересчур серьезно к этому относится.", "他是主要角色，但他却把这看得太重了。", "他接下了戲中很重要的角色，並且認真對待。", "劇で大役をもらって、かなり真面目に考えている。", "Er hat die Hauptrolle bekommen und nimmt das Ganze viel zu ernst.", "Ha ricevuto il ruolo principale nello spettacolo e lo sta prendendo troppo sul serio.", "연극에서 주연을 맡았는데 너무 신중하게 생각하고 있어요", "เขาได้รับบทเด่นในงานแสดงละคร แล้วก็คิดว่าตัวเองเป็นพระเอกจริง ๆ", "Dia mendapat peranan utama dalam lakonan dan terlalu mengambil serius."));
			Rows.Add(new PenguinsRow("LOGAN", "Logan", "Logan", "Logan", "Logan", "Logan", "Логан", "罗根", "洛根", "ローガン", "Logan", "Logan", "로건", "โลแกน", "Logan"));
			Rows.Add(new PenguinsRow("LOGAN_DESCRIPTION", "Ladies and Gentleman! Here we start...", "Ladies and Gentleman! Here we start...", "Damas y caballeros... ¡Cooomenzamos!", "Mesdames et messieurs\u00A0! Ça va commencer...", "Senhoras e senhores! Vamos começar...", "Леди и джентльмены! Начинаем...", "女士们，先生们！现在要开始……", "各位女士先生們！我們開始……", "レディース&ジェントルマン！お待たせいたしました...", "Ladies und Gentleman! Es geht los ...", "Signore e signori! Iniziamo...", "신사 숙녀 여러분! 이제 시작됩니다...", "สุภาพบุรุษและสุภาพสตรีทุกท่าน! เราขอเปิดงาน ณ บัดนี้", "Tuan-tuan dan Puan-puan! Di sini kita mulakan..."));
			Rows.Add(new PenguinsRow("RONALD", "Ronald", "Ronald", "Ronald", "Ronald", "Ronald", "Рональд", "罗兰德", "羅納德", "ロナルド", "Ronald", "Ronald", "로날드", "โรนัลด์", "Ronald"));
			Rows.Add(new PenguinsRow("RONALD_DESCRIPTION", "Not always happy but always smiling", "Not always happy but always smiling", "Sonríe aunque no siempre esté feliz.", "Pas toujours heureux, mais il sourit tout le temps quand même", "Nem sempre está feliz, mas está sempre sorrindo.", "Всегда улыбается, даже когда грустит.", "并不总是开心，但永远面带微笑。", "不總是快樂，但總是微笑", "いつも幸せじゃないけど、いつも笑顔", "Nicht immer glücklich, aber immer ein Lächeln im Gesicht.", "Non è sempre felice, ma sorride sempre.", "항상 행복하진 않지만, 늘 웃고 다니죠", "ก็ไม่ได้มีความสุขตลอดเวลา เพียงแต่ชอบยิ้ม", "Tidak selalu bahagia tetapi sentiasa tersenyum"));
			Rows.Add(new PenguinsRow("COLETTE", "Colette", "Colette", "Colette", "Colette", "Colette", "Колетт", "科莱特", "克萊特", "コレット", "Colette", "Colette", "콜레트", "โคเล็ต", "Colette"));
			Rows.Add(new PenguinsRow("COLETTE_DESCRIPTION", "They call her the flying collette", "They call her the flying collette", "Le dicen \"Colette la Voladora\"", "On l'appelle la Colette de Haley", "Todos a chamam de Colette Voadora.", "Ее прозвали Летящая Колетт.", "人们都叫她是飞翔的科莱特。", "他們稱她為飛翔的克萊特", "空飛ぶコレットって呼ばれている", "Man nennt sie auch die \"Fliegende Colette\".", "La chiamano la colletta volante.", "하늘을 나는 콜레트라 불려요", "ว่ากันว่าเธอบินได้", "Mereka memanggilnya collette terbang"));
			Rows.Add(new PenguinsRow("ARMSTRONG", "Armstrong", "Armstrong", "Armstrong", "Armstrong", "Possante", "Армстронг", "阿姆斯特朗", "阿姆斯壯", "アームストロング", "Armstrong", "Armstrong", "암스트롱", "อาร์มสตรอง", "Armstrong"));
			Rows.Add(new PenguinsRow("ARMSTRONG_DESCRIPTION", "The strongest pingo in the world", "The strongest pingo in the world", "¡El Pingo más fuerte del mundo!", "Le pingouin le plus fort du monde", "O pinguim mais forte do mundo.", "Самый сильный пингвин в мире!", "世界上最强的萌企鹅。", "全世界上最強壯的企寶", "世界最強のピンゴー", "Der stärkste Pingu der Welt.", "Il più forte pinguino al mondo.", "세계에서 가장 강한 핑고예요", "เป็นเพนกวินที่แข็งแรงที่สุดในโลก", "Pingo terkuat di dunia"));
			Rows.Add(new PenguinsRow("ROCKY", "Rocky", "Rocky", "Rocky", "Rocky", "Rocky", "Рокки", "洛基", "洛基", "ロッキー", "Rocky", "Rocky", "로키", "ร็อกกี้", "Rocky"));
			Rows.Add(new PenguinsRow("ROCKY_DESCRIPTION", "Constantly outdoing himself.", "Constantly outdoing himself.", "No para de superarse.", "Il se surpasse sans arrêt.", "Está sempre se superando.", "Каждый день превосходит сам себя.", "不断超越自己。", "不斷超越自己。", "常に自分磨きに励んでいる。", "Übertrifft sich ständig selbst.", "Continua a superare sé stesso.", "끝없이 자신을 넘어서는 친구죠", "พัฒนาตนเองอยู่เสมอ", "Sering mencabar diri sendiri."));
			Rows.Add(new PenguinsRow("JACK", "Jack", "Jack", "Jack", "Jack", "Jack", "Джек", "杰克", "傑克", "ジャック", "Jack", "Jack", "잭", "แจ็ก", "Jack"));
			Rows.Add(new PenguinsRow("JACK_DESCRIPTION", "Ironically prone to getting seasick!", "Ironically prone to getting seasick!", "Irónicamente, siempre se marea en los barcos.", "Ironiquement, il a le mal de mer\u00A0!", "Ironicamente, sempre enjoa no mar!", "По иронии судьбы подвержен морской болезни.", "讽刺的是，容易晕船！", "諷刺的是很容易暈船！", "皮肉にも船酔いしやすい。", "Wird ironischerweise oft seekrank!", "Per ironia della sorte, soffre il mal di mare!", "뱃멀미에 약하다니 참 별일이죠!", "มักเวียนหัวเวลาอยู่ในทะเล!", "Ironinya cenderung untuk mabuk laut!"));
			Rows.Add(new PenguinsRow("DAVY", "Davy", "Davy", "Davy", "Davy", "Davy", "Дейви", "大卫", "大維", "デービー", "Davy", "Davy", "데이비", "เดวี่", "Davy"));
			Rows.Add(new PenguinsRow("DAVY_DESCRIPTION", "He fears never feeling love again.", "He fears never feeling love again.", "Teme nunca enamorarse otra vez.", "Il a peur de ne jamais retrouver l'amour.", "Teme nunca se apaixonar de novo.", "Он боится, что никогда больше не влюбится.", "他害怕自己再也不会爱了！", "他擔心再也不會感受到愛了。", "この先愛を感じられないことを恐れている。", "Er hat Angst, nie wieder zu lieben.", "Ha paura di non innamorarsi più.", "사랑을 다시 느끼지 못하는 게 두렵대요.", "กลัวว่าจะไม่พบรักแท้อีกแล้ว", "Dia takut tidak akan bercinta lagi."));
			Rows.Add(new PenguinsRow("MARINA", "Marina", "Marina", "Marina", "Marina", "Marina", "Марина", "马莲娜", "瑪麗娜", "マリナ", "Marina", "Marina", "마리나", "มารินา", "Marina"));
			Rows.Add(new PenguinsRow("MARINA_DESCRIPTION", "Has and amazing voice, but its too shy to sing.", "Has and amazing voice, but its too shy to sing.", "Tiene una voz increíble, pero le teme al escenario.", "Elle a une voix extraordinaire, mais elle est trop timide pour chanter.", "Sua voz é incrível, mas tem vergonha de cantar.", "Обладает невероятным голосом, но стесняется петь.", "拥有天籁嗓音，但却羞于开口歌唱。", "擁有驚為天人的嗓音，但太害羞不敢唱歌。", "すばらしい声の持ち主。でも歌うのは恥ずかしい。", "Hat eine wundervolle Stimme, ist aber zu schüchtern, um zu singen.", "Ha una voce straordinaria, ma è troppo timida per cantare.", "목소리는 꾀꼬리 같은데 부끄러워서 노래를 못 한대요.", "มีเสียงไพเราะ แต่ขี้อายไม่กล้าร้องเพลง", "Ada suara yang merdu tetapi malu untuk menyanyi."));
			Rows.Add(new PenguinsRow("WILL", "Will", "Will", "Will", "Will", "Will", "Уилл", "威尔", "威爾", "ウィル", "Will", "Will", "윌", "วิล", "Will"));
			Rows.Add(new PenguinsRow("WILL_DESCRIPTION", "Can't help but pet all the animals he encounters.", "Can't help but pet all the animals he encounters.", "No puede evitar acariciar a cada animalito que se topa.", "Il fait des câlins à tous les animaux qu'il croise.", "Enche de carinho todos os animais que encontra.", "Ничего не может поделать со своей любовью к животным.", "忍不住抚摸他遇到的所有动物。", "忍不住想摸他遇到的所有動物。", "助けられないけど、出会う動物すべてをかわいがる。", "Er kann nicht anders, er streichelt alle Tiere, denen er begegnet.", "Non sa resistere: accarezza tutti gli animali che incontra.", "만나는 동물마다 쓰다듬고 싶어서 아주 난리랍니다.", "รักสัตว์มากจนต้องเข้าไปลูบเสมอ", "Mengusap setiap haiwan yang dijumpainya."));
			Rows.Add(new PenguinsRow("CALI", "Cali", "Cali", "Cali", "Cali", "Cali", "Кали", "卡莉", "卡利", "キャリ", "Cali", "Cali", "칼리", "แคลิ", "Cali"));
			Rows.Add(new PenguinsRow("CALI_DESCRIPTION", "Always a step ahead. Maybe she can see the future?", "Always a step ahead. Maybe she can see the future?", "Siempre dos pasos adelate. ¿Tal vez es vidente?", "Elle a toujours une longueur d'avance. Elle voit peut-être l'avenir\u00A0?", "Sempre um passo à frente. Será que prevê o futuro?", "Всегда на шаг впереди. Может, она видит будущее?", "总是先人一步。也许她能预见未来？", "永遠領先一步。也許她能看到未來？", "いつも前を進む。彼女には将来が見えているのか？", "Ist immer einen Schritt voraus. Kann sie vielleicht in die Zukunft sehen?", "È sempre un passo avanti. Forse è in grado di prevedere il futuro?", "항상 한 발자국 앞서죠. 어쩌면 미래를 볼 수 있을지도요?", "นำหน้าผองเพื่อนเสมอ หรือว่าเธอจะเป็นคนที่เห็นอนาคตได้?", "Sentiasa satu langkah ke hadapan. Mungkin dia boleh melihat masa depan?"));
			Rows.Add(new PenguinsRow("DADA", "Dada", "Dada", "Dada", "Dada", "Dada", "Дада", "达达", "達達", "ダダ", "Dada", "Dada", "다다", "ดาด้า", "Dada"));
			Rows.Add(new PenguinsRow("DADA_DESCRIPTION", "Doesn't speak much english, but would love to learn! ", "Doesn't speak much english, but would love to learn! ", "No habla tan bien el español, ¡pero le gustaría aprender!", "Il ne parle pas très bien français, mais il apprend vite\u00A0!", "Não fala português muito bem, mas adoraria aprender!", "Плохо говорит по-английски, но очень хочет выучить этот язык!", "不太会讲英语，但很愿意学习！", "不太說會英語，但很想學！", "英語をあまり話さないが、英語を勉強するのは大好き！", "Spricht nicht viel Englisch, würde es aber gerne lernen!", "Non sa molto l'italiano, ma le piacerebbe imparare!", "영어를 아주 잘하지는 못하지만, 배우고 싶어한답니다!", "พูดภาษาอังกฤษไม่ค่อยได้แต่ก็อยากเรียน!", "Tidak pandai bercakap bahasa Inggeris tetapi ingin belajar!"));
			Rows.Add(new PenguinsRow("APOLLO", "Apollo", "Apollo", "Apolo", "Apollon", "Apollo", "Аполлон", "阿波罗", "阿波羅", "アポロ", "Apollo", "Apollo", "아폴로", "อะพอลโล", "Apollo"));
			Rows.Add(new PenguinsRow("APOLLO_DESCRIPTION", "Recently discovered skirts and is never going back!", "Recently discovered skirts and is never going back!", "Acaba de descubrir el amor a las faldas.", "Il a découvert les jupes et il ne met plus que ça\u00A0!", "Depois que descobriu as saias, não quer outra coisa!", "Недавно открыл для себя юбки, и теперь его не остановить!", "最近发现了裙子，然后就一发不可收拾地喜欢上了！", "最近發現裙子的存在，再也回不去了！", "最近スカートを見つけてからというもの、もう後戻りできない！", "Hat kürzlich Röcke entdeckt, jetzt gibt es kein Zurück mehr!", "Ha appena scoperto le gonne e non ha intenzione di abbandonarle!", "최근에 치마를 발견했고, 다신 돌아가지 않을 거예요!", "เพิ่งค้นพบว่าเดี๋ยวนี้ผู้คนไม่ฮิตใส่กระโปรงกันแล้ว!", "Baru belajar memakai skirt dan terus memakainya!"));
			Rows.Add(new PenguinsRow("BALAM", "Balam", "Balam", "Balam", "Balam", "Balam", "Балам", "巴拉姆", "巴拉姆", "バラム", "Balam", "Balam", "밸럼", "บาลัม", "Balam"));
			Rows.Add(new PenguinsRow("BALAM_DESCRIPTION", "Looks real tough with his pierced ears.", "Looks real tough with his pierced ears.", "Se ve muy rudo con sus orejas perforadas.", "Il a l'air d'un vrai dur avec ses piercings.", "Até intimida com esses piercings na orelha.", "Впечатляюще смотрится с серьгами в ушах.", "他的耳洞让他看起来很凶。", "穿了耳洞看起來不太好惹。", "耳のピアスのせいで本当に強く見える。", "Sieht mit seinen gepiercten Ohren echt tough aus.", "Ha un aspetto tosto grazie ai suoi piercing alle orecchie.", "귀를 뚫어서 정말로 거칠어 보여요.", "เจาะหูแล้วดูเท่สุด ๆ", "Nampak garang dengan telinga bertindik."));
			Rows.Add(new PenguinsRow("HILDA", "Hilda", "Hilda", "Hilda", "Hilda", "Hilda", "Хильда", "希尔达", "希爾達", "ヒルダ", "Hilda", "Hilda", "힐다", "ฮิลดา", "Hilda"));
			Rows.Add(new PenguinsRow("HILDA_DESCRIPTION", "Has a terrible habit of not eating breakfast. ", "Has a terrible habit of not eating breakfast. ", "Tiene una terrible costumbre de no comer desayuno.", "Elle a la mauvaise habitude de ne pas petit-déjeuner.", "Tem o péssimo hábito de não tomar café da manhã.", "У нее ужасная привычка не завтракать.", "有不吃早餐的坏习惯。", "有不吃早餐的可怕習慣。", "朝ご飯を食べない悪い癖の持ち主。", "Hat die schreckliche Angewohnheit, nicht zu frühstücken.", "Ha la pessima abitudine di non fare colazione.", "아침을 안 먹는 끔찍한 습관이 있는 친구죠.", "ไม่ชอบกินข้าวเช้า เลยไม่ดีต่อสุขภาพ", "Ada tabiat yang teruk untuk tidak bersarapan."));
			Rows.Add(new PenguinsRow("CLEO", "Cleo", "Cleo", "Cleo", "Cléo", "Cleo", "Клео", "克利奥", "克萊奧", "クレオ", "Cleo", "Cleo", "클레오", "คลีโอ", "Cleo"));
			Rows.Add(new PenguinsRow("CLEO_DESCRIPTION", "Takes group projects way too seriously. ", "Takes group projects way too seriously. ", "Se toma demasiado en serio los proyectos grupales.", "Prend les projets de groupe bien trop au sérieux.", "Leva projetos em grupo a sério. Até demais.", "Слишком серьезно относится к групповым проектам.", "太过看重团队项目。", "對團隊活動太過認真。", "グループプロジェクトにまじめ過ぎるほど取り組む。", "Nimmt Gruppenprojekte viel zu ernst.", "Prende troppo sul serio i progetti di gruppo.", "그룹 프로젝트를 너무 심각하게 받아들여요.", "ตั้งใจทำงานกลุ่มมากกว่าคนอื่น", "Terlalu mengambil serius projek berkumpulan."));
			Rows.Add(new PenguinsRow("OLIVER", "Oliver", "Oliver", "Oliver", "Oliver", "Oliver", "Оливер", "奥利佛", "奧利佛", "オリーバー", "Oliver", "Oliver", "올리버", "โอลิเวอร์", "Oliver"));
			Rows.Add(new PenguinsRow("OLIVER_DESCRIPTION", "Only became an astronaut because someone told him the moon was made of cheese.", "Only became an astronaut because someone told him the moon was made of cheese.", "Se hizo astronauta para comprobar si la Luna en serio está hecha de queso.", "N'est devenu astronaute que parce qu'on lui a dit que la Lune était un gros fromage.", "Virou astronauta porque ouviu que a lua era feita de queijo.", "Стал космонавтом только из-за того, что кто-то сказал, будто луна сделана из сыра.", "只是因为有人告诉他，月亮是用奶酪做的，所以才想成为宇航员。", "成為一名太空人只因為有人告訴他月亮是乳酪做成的。", "月がチーズでできていると言う人がいたので、宇宙飛行士になった。", "Ist nur Astronaut geworden, weil er gehört hat, der Mond wäre aus Käse.", "È diventato un astronauta solo perché gli hanno detto che la Luna è fatta di formaggio.", "어디서 주워들은 \"달이 치즈로 만들어졌다\"는 이야기에 우주 비행사가 되었답니다.", "ทำงานเป็นมนุษย์อวกาศเพราะความเชื่อผิด ๆ ที่ว่าพระจันทร์ทำขึ้นมาจากชีส", "Menjadi angkasawan kerana ada orang memberitahunya bulan dibuat daripada keju."));
			Rows.Add(new PenguinsRow("JUDY", "Judy", "Judy", "Judy", "Judy", "Judy", "Джуди", "朱迪", "朱迪", "ジュディー", "Judy", "Judy", "주디", "จูดี้", "Judy"));
			Rows.Add(new PenguinsRow("JUDY_DESCRIPTION", "Got a brand new officer badge. ", "Got a brand new officer badge. ", "Tiene una nueva licencia de policía.", "Elle a un tout nouveau badge de policier.", "Arranjou um belo distintivo de policial.", "Может похвастаться новеньким значком офицера.", "获得了一个全新的警官徽章。", "有全新的軍官徽章。", "新しい役人のバッジを手に入れた。", "Hat eine nagelneue Dienstmarke.", "Ha un distintivo da ufficiale nuovo di zecca.", "새로운 장교 배지를 손에 넣었죠.", "ได้รับเหรียญตราเจ้าหน้าที่แบบใหม่", "Mendapat lencana pegawai baru."));
			Rows.Add(new PenguinsRow("ROSS", "Ross", "Ross", "Ross", "Ross", "Ross", "Росс", "罗斯", "羅斯", "ロス", "Ross", "Ross", "로스", "รอส", "Ross"));
			Rows.Add(new PenguinsRow("ROSS_DESCRIPTION", "His guilty pleasure is buying sketchbooks knowing he will never use them.", "His guilty pleasure is buying sketchbooks knowing he will never use them.", "Su gusto culposo es comprar libretas que sabe que no llegará a usar.", "Son péché mignon, c'est d'acheter des carnets en sachant qu'il ne les utilisera jamais.", "Compra blocos de desenho, mas nunca desenha neles.", "Обожает покупать альбомы, зная, что никогда их не использует.", "他的罪恶乐趣就是购买永远也不会用的素描本。", "讓他有罪惡感的嗜好是買他知道自己永遠不會用的素描簿。", "彼の良くない趣味は、使う予定のないスケッチブックを買うことです。", "Sein Geheimnis ist es, Skizzenbücher zu kaufen, die er nie benutzen wird.", "Adora acquistare album da disegno anche se sa che non li userà mai.", "절대 쓰지 않을 걸 알면서도 스케치북을 사는 게 녀석의 은밀한 즐거움이래요.", "เขาชอบซื้อสมุดวาดรูปมาก ๆ เลยถึงรู้ว่าจะไม่ได้ใช้ก็ตาม", "Dia suka membeli buku lakaran dan tahu yang dia tidak akan menggunakannya."));
			Rows.Add(new PenguinsRow("ANA", "Ana", "Ana", "Ana", "Ana", "Ana", "Ана", "安娜", "安娜", "アナ", "Ana", "Ana", "아나", "อานา", "Ana"));
			Rows.Add(new PenguinsRow("ANA_DESCRIPTION", "Her only indulgence is baking delicious brownies at 3 am.", "Her only indulgence is baking delicious brownies at 3 am.", "Se da el gusto de hornear deliciosos brownies en la madrugada.", "Elle adore préparer de délicieux brownies à 3\u00A0heures du matin.", "Seu único prazer é fazer brownies deliciosos de madrugada.", "Ее единственная слабость — готовить пирожные в 3 часа ночи.", "她唯一的嗜好就是在凌晨3点烤美味的布朗尼蛋糕。", "唯一的放縱是在凌晨 3 點烤美味的布朗尼。", "彼女の唯一の楽しみは、午前3時においしいブラウニーを焼くこと。", "Ihre einzige Schwäche ist es, um 3 Uhr nachts leckere Brownies zu backen.", "Ha una sola debolezza: preparare squisite torte al cioccolato alle 3 di notte.", "그녀의 유일한 낙은 새벽 3시에 달콤한 브라우니를 굽는 것이죠.", "ความสุขลับ ๆ อย่างเดียวของเธอคือการตื่นมาอบขนมบราวนี่ตอนตี 3", "Kepuasannya adalah membakar brownies yang lazat pada jam 3 am."));
			Rows.Add(new PenguinsRow("ROY", "Roy", "Roy", "Roy", "Roy", "Roy", "Рой", "罗伊", "羅伊", "ロイ", "Roy", "Roy", "로이", "รอย", "Roy"));
			Rows.Add(new PenguinsRow("ROY_DESCRIPTION", "Prefers the night shift because it makes him feel like a vigilante.", "Prefers the night shift because it makes him feel like a vigilante.", "Prefiere el turno nocturno, lo hace sentir como un super héroe.", "Il préfère travailler de nuit pour avoir l'impression d'être un super héros.", "Prefere o turno da noite porque se sente um vigilante.", "Предпочитает ночные смены: так он чувствует себя борцом за справедливость.", "更喜欢上夜班，因为这让他觉得自己像个义务警员。", "喜歡夜班，因為讓他覺得自己像正義的化身。", "自警団になった気分になるので夜勤が大好き。", "Übernimmt gerne die Nachtschicht, weil er sich dann wie ein Wächter fühlt.", "Preferisce il turno di notte, perché lo fa sentire un vigilante.", "야근을 하면 꼭 자경단 같은 느낌이 들어서 좋다나요?", "ชอบทำงานตอนกลางคืนเพราะทำให้รู้สึกเหมือนตัวเองเป็นคนเกเร", "Suka syif malam kerana dia berasa seperti pencegah jenayah."));
			Rows.Add(new PenguinsRow("LINKO", "Linko", "Linko", "Linko", "Linko", "Linko", "Линко", "林克", "林可", "リンコ", "Linko", "Linko", "링코", "ลิงโค", "Linko"));
			Rows.Add(new PenguinsRow("LINKO_DESCRIPTION", "A bird of a few words.", "A bird of a few words.", "Un pájaro con pocas palabras en el pico.", "Discret et peu bavard.", "Uma ave de poucas palavras.", "Немногословная птичка.", "一只寡言少语的鸟。", "話不多的一隻鳥。", "多くを語らない鳥。", "Macht nicht viele Worte.", "Un uccello di poche parole.", "말수가 적은 새랍니다.", "นกพูดน้อย", "Burung yang tidak banyak bercakap."));
			Rows.Add(new PenguinsRow("SPEEDY", "Speedy", "Speedy", "Rapidín", "Barry", "Speedy", "Спиди", "斯皮迪", "阿快", "スピーディー", "Speedy", "Speedy", "스피디", "สปีดดี้", "Speedy"));
			// Inside a regular C# string literal, \' is just an apostrophe, the same character
			// other rows write unescaped. The stored text therefore reads "can't" in both English
			// values.
			Rows.Add(new PenguinsRow("SPEEDY_DESCRIPTION", "A little bit impatient, but you can\'t blame him for having to go fast.", "A little bit impatient, but you can\'t blame him for having to go fast.", "Algo impaciente, pero es que tiene que ser veloz.", "Il est un peu impatient, mais au moins, il ne traîne pas\u00A0!", "Meio impaciente, mas a rapidez é parte de sua natureza.", "Несколько нетерпелив, но сложно винить его за жажду скорости.", "有点不耐烦，但你不能怪他走得太快。", "有點不耐煩，但不能怪他總是想要動作快。", "ちょっとせっかちだけど、速く進むことは悪いことではないよね。", "Ist etwas ungeduldig, aber er kann nichts dafür, dass es schnell gehen muss.", "Un po' impaziente, ma non si può criticarlo per voler finire presto.", "살짝 참을성이 부족한 친구죠. 하지만 서두른다고 해서 나무랄 순 없어요.", "ค่อนข้างใจร้อน แต่ก็โทษเขาไม่ได้หรอกนะเพราะโลกนี้มันหมุนเร็ว", "Agak kurang sabar tetapi anda tidak boleh menyalahkannya kerana perlu cepat."));
			Rows.Add(new PenguinsRow("TURTLE", "Turtle", "Turtle", "Tortu", "Tortue", "Turtle", "Черепах", "海龟", "小龜", "タートル", "Turtle", "Turtle", "터틀", "เทอร์เทิล", "Turtle"));
			Rows.Add(new PenguinsRow("TURTLE_DESCRIPTION", "Seems like a tough guy, but hides behind his shell in awkward situations.", "Seems like a tough guy, but hides behind his shell in awkward situations.", "Parece rudo, pero se esconde en su caparazón cuando se pone pesada la cosa.", "Il a l'air costaud comme ça, mais il se cache dans sa carapace quand la situation devient compliquée.", "Parece durão, mas se esconde no casco quando dá zebra.", "Выглядит грозным, но в сложных ситуациях сразу прячется.", "看起来像个硬汉，但一遇到尴尬的情况，就会躲进他的壳里。", "看起來像硬漢，但尷尬時會藏在硬殼裡面。", "強いやつだけど、驚くとすぐにカラに閉じこもってしまう。", "Wirkt tough, aber in unangenehmen Situationen verschwindet er in seinem Panzer.", "Sembra un duro, ma nelle situazioni più difficili si nasconde dietro il suo guscio.", "굳세게 생긴 친구지만, 당황스러운 일이 생기면 껍질 속으로 숨어버려요.", "ดูเหมือนจะแข็งแกร่งนะ แต่พอเจอสถานการณ์ประหลาดทีไรก็หลบเข้ากระดองทุกที", "Nampak seperti gagah tetapi bersembunyi di sebalik kulitnya dalam keadaan yang pelik."));
			Rows.Add(new PenguinsRow("GUAPO", "Guapo", "Guapo", "Guapo", "Guapo", "Guapo", "Гуапо", "瓜波", "瓜普", "グアッポ", "Guapo", "Guapo", "과포", "กัวโป", "Guapo"));
			Rows.Add(new PenguinsRow("GUAPO_DESCRIPTION", "Wait a minute... He looks oddly familiar", "Wait a minute... He looks oddly familiar", "Un momento... ¡Me parece que he visto a un lindo gatito!", "Attends... Il me dit quelque chose...", "Peraí... Eu já vi esse cara antes.", "Минуточку... Он выглядит до боли знакомо.", "等一下……他看起来出奇地面熟", "等一下……他看起來超眼熟的", "ちょっと待って...不思議だけど見覚えがある。", "Moment mal ... Er kommt mir irgendwie bekannt vor.", "Aspetta un attimo... ha un aspetto stranamente familiare.", "잠시만요... 희한하게 낯이 익네요.", "เดี๋ยวนะ... หน้าตาเค้าดูคุ้น ๆ ไหม", "Tunggu sebentar... Dia nampak seperti biasa dilihat"));
			// Name row at index 108, matching SPLATTY. Its description follows at 109, bringing
			// the total to 110 rows, the same as the number of rowIds members and of rowNames
			// entries.
			Rows.Add(new PenguinsRow("SPLATTY", "Splatty", "Splatty", "Splatty", "Aquarella", "Splatty", "Шлепа", "斯波莱提", "普拉蒂", "スプラッティ", "Splatty", "Splatty", "스플래티", "สแปลตตี้", "Splatty"));
			// This is the final Add, at index 109. A new penguin has to be appended in step in all
			// three places: two enum members after SPLATTY_DESCRIPTION, two strings at the end of
			// rowNames, and two Add calls here, name before description. Otherwise its values will
			// not line up with the indices the lookups compute.
			Rows.Add(new PenguinsRow("SPLATTY_DESCRIPTION", "Leaves a colored trail everywhere she goes. Be careful, it can be slippery. ", "Leaves a colored trail everywhere she goes. Be careful, it can be slippery. ", "Va dejando un resbaloso camino de colores por donde camina. ", "Elle laisse une traînée colorée partout où elle va. Attention, c'est glissant.", "Deixa uma trilha colorida (e escorregadia!) por onde passa.", "Повсюду оставляет за собой красочный след. Осторожно, можно поскользнуться.", "无论走到哪，都会留下彩色痕迹。小心，这痕迹可能会很滑。", "走到哪裡都會留下一條彩色痕跡。小心，可能很滑。", "彼女が進むと色の付いた跡が残る。気をつけて。滑りやすくなるから。", "Hinterlässt überall eine farbige Spur. Vorsicht, die könnte rutschig sein.", "Ovunque vada, si lascia alle spalle una scia colorata. Fa' attenzione: può essere scivolosa.", "녀석이 지나간 곳에는 늘 화려한 자국이 남죠. 미끄러우니 조심하세요.", "จะทิ้งร่องรอยไว้ทุกที่ที่เธอไป แต่มันเป็นน้ำนะ ดังนั้นระวังอย่าลื่นล้ม", "Meninggalkan jejak berwarna ke mana sahaja dia pergi. Berhati-hati, jejak itu mungkin licin."));
		}

		/// <summary>
		/// Resolves a row from its id text by parsing the text into a rowIds value and using that
		/// value's integer as the list index. The row comes back typed as IGoogle2uRow, so callers
		/// that need PenguinsRow members use GetRow(string) instead. For the input "KEVIN", the
		/// parse yields 12 and the result is Rows[12], the row added with id "KEVIN".
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Stays null unless the indexing succeeds, so a caught failure reaches the return
			// below as null, and callers must test for null before using the result.
			IGoogle2uRow retVal = null;

			// The try wraps both the parse and the list access, so one catch handles an unknown
			// name and an out-of-range index alike, provided the exception is an ArgumentException
			// or one of its subclasses.
			try
			{
				// Enum.Parse with this overload is case-sensitive, so "kevin" throws
				// ArgumentException. It also accepts digits: "5" resolves to CIRCUS_CATEGORY,
				// while "500" parses without error and then Rows[500] throws
				// ArgumentOutOfRangeException, an ArgumentException subtype caught below. A
				// comma-separated list is combined with OR: "PONGO, KEVIN" gives 10 | 12 = 14,
				// which is the MINNIE row. A null string throws ArgumentNullException, which is
				// also caught.
				retVal = Rows[(int)System.Enum.Parse(typeof(Penguins.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				// Debug.LogError writes to the Unity console and returns normally, so execution
				// continues to the return with retVal still null. The same text is logged when the
				// string was numeric but its value lay outside the list, as with "500".
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}

			// Returns the found row, or null after a logged failure. No exception caught above
			// propagates to the caller.
			return retVal;
		}

		/// <summary>
		/// This overload skips parsing, so a declared member maps straight to its index; for
		/// example, rowIds.SPLATTY_DESCRIPTION gives Rows[109]. Like the string overload, it
		/// returns the row through the IGoogle2uRow interface, which compiles only because
		/// PenguinsRow converts to that type.
		/// </summary>
		public IGoogle2uRow GetGenRow(Penguins.rowIds in_RowID)
		{
			// Null default, returned only if the catch below runs.
			IGoogle2uRow retVal = null;

			try
			{
				// The cast yields the enum's underlying int, and the List<T> indexer reads that
				// position directly without searching by id. The result is correct only as long as
				// the enum order matches the Add order in the constructor.
				retVal = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				// The message joins the enum value's text with the exception message. For a value
				// with no declared member, the enum's ToString gives its number instead of a name.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}

			// Returns the same object that GetRow gives for the same enum value, typed as the
			// interface.
			return retVal;
		}

		/// <summary>
		/// Same lookup as the enum overload of GetGenRow, but typed as PenguinsRow, so callers can
		/// reach the row's own members without a cast. For rowIds.PONGO_DESCRIPTION, it reads
		/// Rows[11], the row whose id argument is "PONGO_DESCRIPTION".
		/// </summary>
		public PenguinsRow GetRow(Penguins.rowIds in_RowID)
		{
			// Null until the index read below succeeds.
			PenguinsRow retVal = null;

			try
			{
				// Every declared member, 0 through 109, falls within the 110 rows the constructor
				// adds, so a declared value reads the row that was added for it.
				retVal = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				// Logs through Unity instead of rethrowing, then falls through to the return with
				// retVal still null.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}

			// Hands back the concrete row or null, and callers must handle the null case.
			return retVal;
		}

		/// <summary>
		/// String counterpart that returns the concrete type. "Cook" fails the parse because
		/// matching is case-sensitive and the member is COOK, so it logs and returns null, while
		/// "COOK" yields 46 and returns Rows[46], the row added with id "COOK".
		/// </summary>
		public PenguinsRow GetRow(string in_RowString)
		{
			// Null default, kept when the catch below runs.
			PenguinsRow retVal = null;

			try
			{
				// Parses exactly as GetGenRow(string) does: names, digit strings and
				// comma-separated lists are all accepted by Enum.Parse. A parsed value outside 0
				// to 109 makes the indexer throw ArgumentOutOfRangeException, which the
				// ArgumentException catch handles.
				retVal = Rows[(int)System.Enum.Parse(typeof(Penguins.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				// Uses the same message as the interface-typed overload, so log output does not
				// show which of the two string lookups failed.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}

			// Returns the PenguinsRow found, or null after a logged parse or index failure.
			return retVal;
		}
	}

}
