using System;
using System.Collections.Generic; 
using UnityEngine;

	
namespace Google2u
{
	
/// <summary>
/// Singleton lookup table for one language's in-match posts. Each post row sits at an even index
/// and the handle that goes with it sits at the next odd index. Rows can be fetched by enum id or
/// by name. The enum values, the rowNames entries and the order of the Rows.Add calls are three
/// separate copies of one ordering, and they must stay in step.
/// </summary>
public sealed class Twitter_poPO : IGoogle2uDB
{
	/// <summary>
	/// Each member's numeric value is also its index into Rows, because GetRow casts the id
	/// straight to int. Post n has value 2*(n-1) and its handle has 2*(n-1)+1. For example, GC_003
	/// = 4 and AGC_003 = 5. Renumbering, inserting or removing a member without changing the
	/// constructor in the same way returns the wrong text with no error.
	/// </summary>
	public enum rowIds
	{
		/// <summary>
		/// Numbering starts at zero so that the first member matches the first element of the List.
		/// </summary>
		GC_001 = 0, // Kocham cię Jackkk!!! Wróć, kochany! <3 <3 <3 #tartak
		/// <summary>
		/// Handle rows always directly follow their post. Code that pairs a post with its author
		/// can rely on that offset of one.
		/// </summary>
		AGC_001 = 1, // @DianeSlumber
		GC_002 = 2, // Boski szoł! Ale włosy DB Judge - do bani. Katastrofa #bezstylu
		AGC_002 = 3, // @JaquesJanine
		GC_003 = 4, // Wal się Jack, razem z tymi swoimi grinpisowymi, hipisowymi pedałami #kurwa #gowno #pedaly
		/// <summary>
		/// The same handle text can appear on more than one row, as AGC_003 and AGC_025 show.
		/// Handles are not unique keys; only the row ids are.
		/// </summary>
		AGC_003 = 5, // @ECartman
		GC_004 = 6, // Jack, I just met you, this is crazy, but here's my number, so call me maybe #randka
		AGC_004 = 7, // @CROficjalny
		GC_005 = 8, // Czemu Jack jest w low poly? #unity3D #bezkasy
		AGC_005 = 9, // @Mike_Sony
		GC_006 = 10, // Jack, bądź ze mną! Kofffam cię <3 #geje #milosc #gejmilosc
		AGC_006 = 11, // @MFeliciano
		GC_007 = 12, // Green Peace to przekręt stworzony przez CIA, uważajcie #wszedzieszpiedzy
		AGC_007 = 13, // @ESnowden
		GC_008 = 14, // Powstrzymajcie globalne ocieplenie! Błagam! #aNieMowilem #ocalicswiat
		AGC_008 = 15, // @AlGore
		GC_009 = 16, // Jak on wali gruchę bez rąk? Arbuzem? #problemyZamputacja
		AGC_009 = 17, // @JimLvnstin
		GC_010 = 18, // Mój fajerbol cie rozerwie #sztukiwalki #hadouken
		AGC_010 = 19, // @RyuSF
		GC_011 = 20, // Jestem najsilniejsza na świecie! Walcz ze mną! #sztukiwalki #feminizm
		AGC_011 = 21, // @PrawdziwaChun
		GC_012 = 22, // Jak się spotkamy, to połamie ci łapy! #sztukiwalki #mateczkarosja
		AGC_012 = 23, // @ZangaRosja
		GC_013 = 24, // Wracaj do domu i spędzaj czas z rodziną! #LepszyTy
		AGC_013 = 25, // @PolkownikGui
		GC_014 = 26, // Get over here! #Tweetality
		AGC_014 = 27, // @ZoltyNinja
		GC_015 = 28, // Finish Him!!!
		AGC_015 = 29, // @SuperGlos
		GC_016 = 30, // It's a me! #AnotherCastle
		AGC_016 = 31, // @Mario
		GC_017 = 32, // Lepsze to niż nic...
		AGC_017 = 33, // @Mocarny9
		GC_018 = 34, // Cała ta walka mnie nakręca
		AGC_018 = 35, // @SashaG
		GC_019 = 36, // Nie ma celu, ale jak dotrzemy do celu, to będą dwa cele!
		AGC_019 = 37, // @PrezydentHue
		GC_020 = 38, // HUEHuEHUehueHUEH BR RB RBBR HuehuHEU
		AGC_020 = 39, // @Brazylia
		GC_021 = 40, // Is this real life, or is it just fantasy? #Mama
		AGC_021 = 41, // @FreddyM
		GC_022 = 42, // Welcome to The Jungle, baby! You're gonna die - GUTS!!!
		AGC_022 = 43, // @A_Rose
		GC_023 = 44, // Walczą gorzej od mojej babki #nudawchuj
		AGC_023 = 45, // @UBolt3
		GC_024 = 46, // Mój dziadek wali mocniej niż te głąby #WTF
		AGC_024 = 47, // @T_Crews_Jr
		GC_025 = 48, // You will respect my authoritaaaah
		AGC_025 = 49, // @ECartman
		GC_026 = 50, // Napij się, Jack! Alkohol to przyczyna i skutek wszystkich naszych problemów #DOH
		AGC_026 = 51, // @HomerJS
		GC_027 = 52, // Nikt mi nie będzie mówił, jak mam żyć, KASZTANY JEBANE!
		AGC_027 = 53, // @Joseph
		GC_028 = 54, // BIEDA!!!!!!!!!!!
		AGC_028 = 55, // @NajlepszySredniak
		GC_029 = 56, // Lubię żółwie
		AGC_029 = 57, // @5z4L0nyCh1op4k
		GC_030 = 58, // Ten szoł ssie! Tak NIE MOŻNA! #wstyd
		AGC_030 = 59, // @Scroooooge
		GC_031 = 60, // Check yourself before you shrek yourself
		AGC_031 = 61, // @ShrekKocha
		GC_032 = 62, // Jesteśmy numer jeden! #Leniwy
		AGC_032 = 63, // @RobbieRotten
		GC_033 = 64, // Dostanę raka przez ten szoł #madrosc
		AGC_033 = 65, // @_anon
		GC_034 = 66, // W DUPE se wsadź tą wyrwaną łapę!
		AGC_034 = 67, // @SkankHunt42
		GC_035 = 68, // Budujemy przyszłość! #energia
		AGC_035 = 69, // @EMusk
		GC_036 = 70, // Somebody once told me, the world is gonna roll me #ShrekIsLove
		AGC_036 = 71, // @JonSudano
		GC_037 = 72, // Niech boże zastępy zlitują się nad tym GRUBYM FRAJEREM! #KosciulMiesniamiesni
		AGC_037 = 73, // @MarombaFTW
		GC_038 = 74, // Ran Ran Ru!
		AGC_038 = 75, // @Donarudo
		GC_039 = 76, // Co się dzieje? #posepnyczerep
		AGC_039 = 77, // @HeMan_76
		GC_040 = 78, // Walka jest ustawiona. To nie fer!
		AGC_040 = 79, // @USA_2017
		GC_041 = 80, // Never gonna give you up, never gonna let you down!
		AGC_041 = 81, // @Rick_Lover
		GC_042 = 82, // Thank you mr. skeltal
		AGC_042 = 83, // @TripleS
		GC_043 = 84, // Nowe roboty domowe na wyprzedaży w PIĄTEK! #WYPRZEDARZ
		AGC_043 = 85, // @GooberOficjalny
		GC_044 = 86, // Kanadyjski model 0B-V10-UZ zostanie wypuszczony w lipcu! #PREMIERA
		AGC_044 = 87, // @GooberOficjalny
		GC_045 = 88, // Po co szukać miłości skoro, można ją kupić? #MiloscZaPieniadze
		AGC_045 = 89, // @DL_Oficjalny
		GC_046 = 90, // Zapisy do BFF trwają! Przyprowadźcie swoje dzieci! #MiniCeleb
		AGC_046 = 91, // @BFF_Oficjalny
		GC_047 = 92, // Oglądajcie powtórkę "Królewskiego dziecka" na naszym kanale!
		AGC_047 = 93, // @BFF_Oficjalny
		GC_048 = 94, // Nowy sezon "Rozwałki w liceum" już jutro! #RWL
		AGC_048 = 95, // @BFF_Oficjalny
		GC_049 = 96, // Co sądzicie o 12. sezonie "Letniego obozu"?
		AGC_049 = 97, // @BFF_Oficjalny
		GC_050 = 98, // STUMP: Oficjalny sponsor GUTS od 2047!
		AGC_050 = 99, // @STUMP_Oficjalny
		GC_051 = 100, // Gdy potrzebna ci pomocna dłoń, słuchawkę chwyć i dzwoń: STUMP! Najlepsze protezy na rynku! #ZMIANA
		AGC_051 = 101, // @STUMP_Oficjalny
		GC_052 = 102, // Protezy są seksi! #Atrakcyjne
		AGC_052 = 103, // @STUMP_Oficjalny
		GC_053 = 104, // STUMP: Certyfikowane i autoryzowane protezy bojowe dostępne przez ograniczony czas!
		AGC_053 = 105, // @STUMP_Oficjalny
		GC_054 = 106, // Nie przegap walk MODYFIKOWANYCH ZWIERZĄT w EBAMA!
		AGC_054 = 107, // @EBAMA_Oficjalny
		GC_055 = 108, // Pamiętasz "Dzikie koty"? Powiedz nam, czy masz ochotę na drugi sezon!
		AGC_055 = 109, // @EBAMA_Oficjalny
		GC_056 = 110, // Arktyczni łowcy - nigdy nie jest za zimno na krew! Już w kwietniu!
		AGC_056 = 111, // @EBAMA_Oficjalny
		GC_057 = 112, // Głosuj na ulubiony sezon EBAMA na naszym kanale!
		AGC_057 = 113, // @EBAMA_Oficjalny
		GC_058 = 114, // Tęsknisz do walk mecha-zwierzaków?! Wiemy, wiemy! #GRRRR
		AGC_058 = 115, // @EBAMA_Oficjalny
		GC_059 = 116, // Zwiększ swój status z Likerr! #NigdyWiecejAnonimow
		AGC_059 = 117, // @Likerr_@EBAMA
		GC_060 = 118, // Tunak Tunak Tun Dadada
		AGC_060 = 119, // @Dahler_Mendi
		GC_061 = 120, // Deus Vult!
		AGC_061 = 121, // @1_Krucjata
		GC_062 = 122, // Sprawdź najlepsze GRY na naszym kanale! #gry #okazje #tanio
		AGC_062 = 123, // @adsprovider197
		GC_063 = 124, // Szybko, szybko, szybko!
		AGC_063 = 125, // @Sonic
		GC_064 = 126, // Nasza jest furia!
		AGC_064 = 127, // @StannisTheMannis
		GC_065 = 128, // Strzelmy shwifty! #szechuan
		AGC_065 = 129, // @R&M2016
		GC_066 = 130, // Nie sądzicie, że ten szoł jest trochę zbyt przegięty?! #StopGUTS
		AGC_066 = 131, // @Szatan21
		GC_067 = 132, // Dotarliśmy już?
		AGC_067 = 133, // @osiol911
		GC_068 = 134, // Już nie żyjesz.
		AGC_068 = 135, // @JohnPolnocnaGwiazda
		GC_069 = 136, // Fajnie by było, gdyby D.B. wrócił do walki! #SexyJudge #GoGUTS
		AGC_069 = 137, // @T-Lover_L33T
		GC_070 = 138, // Więcej rzeźni, D.B.! Dajesz! #WiecejKrwi #Przemoc
		AGC_070 = 139, // @GUTS_Fan28
		GC_071 = 140, // Ta walka ssie! #WiecejKrwi #GUTSSSIE
		AGC_071 = 141, // @Hejter887
		GC_072 = 142, // Ktoś lubi sado-maso?
		AGC_072 = 143, // @DominaXXI
		GC_073 = 144, // Się gra, się wygrywa #KosciolMiesniaMiesni #Maromba
		AGC_073 = 145, // @Z-Dynamitowy
		GC_074 = 146, // Svet lepiej jeździ na motorach #SvetKanyvel #GUTSSSIE
		AGC_074 = 147, // @2G00D4U
		GC_075 = 148, // Maromba oczyści ten plugawy szoł! #KosciolMiesniaMiesni #Maromba
		AGC_075 = 149, // @Fitnesss_Rzadzi
		GC_076 = 150, // Wolę obejrzeć film z Pelé
		AGC_076 = 151, // @Chespirito_99
		GC_077 = 152, // Wybierz Likerr: tanie trolle w twojej kieszeni! #Likerr #Trolle
		AGC_077 = 153, // @Likerr_@EBAMA
		GC_078 = 154, // Żyjesz jak Maromba albo umierasz w walce #KosciolMiesniaMiesni #Maromba
		AGC_078 = 155, // @MiesienM19
		GC_079 = 156, // Chcę znów zobaczyć Golców piaskowych na żywo! #Punk #GolcePiaskowe
		AGC_079 = 157, // @M013R4tZ
		GC_080 = 158, // Punk nie umarł! Dajesz Svet! #SvetKanyvel #Punk #GolcePiaskowe
		AGC_080 = 159, // @Kanyvel_Zly
		GC_081 = 160, // Kiedy nowy modelu 0B? Ten jest do dupy niepodobny!111 #0BSsie #Goober
		AGC_081 = 161, // @Mou44_
		GC_082 = 162, // Zatańcz dla nas, D.B.! Pokaż te kocie ruchy! #SexyJudge
		AGC_082 = 163, // @Dorothy_DB
		GC_083 = 164, // Pokaż, na co cię stać
		AGC_083 = 165, // @WielkiLeb
		GC_084 = 166, // Kiedyś ten szoł był dobry! Kiedyś... #StareDobreCzasy #GUTSSSIE
		AGC_084 = 167, // @FarmaPepperidge
		GC_085 = 168, // Ej, wy, stać was na więcej! #GoGUTS
		AGC_085 = 169, // @Mark-o-99
		GC_086 = 170, // To nie walka, to masakra! #StopGUTS
		AGC_086 = 171, // @Metalowy_BUM
		GC_087 = 172, // Zmów za mnie modlitwę, Maromba! #KosciolMiesniaMiesni
		AGC_087 = 173, // @Greg2Silny
		GC_088 = 174, // Kto gra koszygłówkę? #Koszyglowka #Krwawysport
		AGC_088 = 175, // @Pr0f35i0na1i5t4
		GC_089 = 176, // Patrzcie na mnie!
		AGC_089 = 177, // @DzieckoWojny99
		GC_090 = 178, // Ej Svet, twoja urwana ręka jest bardziej popularna niż ty!
		AGC_090 = 179, // @BuddyJokR7
		GC_091 = 180, // Kiedy będą walki polityków?
		AGC_091 = 181, // @CzerwonaPiesc
		GC_092 = 182, // Bagger288 powinien walczyć w GUTS!
		AGC_092 = 183, // @Ermans
		GC_093 = 184, // Zmieńcie te dupowe pułapki! #Wiecejkrwi #przemoc
		AGC_093 = 185, // @DanielSasori
		GC_094 = 186, // Potnij je wszystkie!
		AGC_094 = 187, // @AshDash
		GC_095 = 188, // Łap za cipkę! #Sciana
		AGC_095 = 189, // @DonTrampolin
		GC_096 = 190, // Nie jestem zabawką, TY JESTEŚ ZABAWKA!
		AGC_096 = 191, // @BuzzyLite
		GC_097 = 192, // To jest prawdziwe życie? #Narkotykizawszespoko
		AGC_097 = 193, // @NienawidzeDentysty
		GC_098 = 194, // Debil z ciebie, kosmiczny kretyn i idiota! #Ukryjdzieci
		AGC_098 = 195, // @ToineDods
		GC_099 = 196, // Co mówi lisek? #Aoooooo
		AGC_099 = 197, // @Fox_Not
		GC_100 = 198, // Miranda, schrup mnie na deser! #pycha
		AGC_100 = 199, // @LubieBBW
		GC_101 = 200, // Risa-chan, kocham cię, zabij mnie :3
		AGC_101 = 201, // @KawaiiPandaKun
		GC_102 = 202, // Takie pospólstwo jak wy nie zasługuje na Mirandę #GoMiranda
		AGC_102 = 203, // @GrubaKsiezniczka
		GC_103 = 204, // Jebał pies tłustą Mirandę, Maromba ją rozwali #KosciolMiesniaMiesni
		AGC_103 = 205, // @Fitnesss_Rzadzi
		GC_104 = 206, // Zdechnij, proszę :)
		AGC_104 = 207, // @Cien554
		GC_105 = 208, // Panowie, muskuły Maromba są sztuczne. To ŚCIEMA! #GoMiranda
		AGC_105 = 209, // @Zjezyczkiem
		GC_106 = 210, // Ty szalony typie
		AGC_106 = 211, // @Kamerkownia
		GC_107 = 212, // Wyobraźnia jest ważniejsza niż wiedza #MozeNie
		AGC_107 = 213, // @A.E
		GC_108 = 214, // Risa-chan zabiła mojego kuzyna! Zazdro! #SlawnyKrewny
		AGC_108 = 215, // @CudneShoujo
		GC_109 = 216, // Chcę być jak Miranda! Ona jest boska! #GoMiranda
		AGC_109 = 217, // @ChubGurl90
		GC_110 = 218, // Posrało was! Jak można lubić tłustą świnię - Mirandę #KosciolMiesniaMiesni
		AGC_110 = 219, // @MarombaFTW
		GC_111 = 220, // D.B. jest 1000x lepszy od Jacka #staryalejary
		AGC_111 = 221, // @GeorgeMP
		GC_112 = 222, // Oświadczyłbym się Mirandzie #GoMiranda
		AGC_112 = 223, // @Kane85
		GC_113 = 224, // Muzyka Svet to gówno #SvetGowno
		AGC_113 = 225, // @PhridaO9
		GC_114 = 226, // Codziennie oglądałem "Dzień dobry D.B."! #dobreczasy
		AGC_114 = 227, // @MorrisJJ
		GC_115 = 228, // "50 twarzy czerwonego" to NAJLEPSZY kanał. I kropka.
		AGC_115 = 229, // @CelSamobojcy
		GC_116 = 230, // Niech ktoś powstrzyma tego psychola! #StopRisa #Przemocbezsztuki
		AGC_116 = 231, // @WielkaSuzan
		GC_117 = 232, // Nikt nie dorasta Svet do pięt! #GoSvet
		AGC_117 = 233, // @AnnaSpust
		GC_118 = 234, // Dong, oddam ci się w każdej chwili :) #DongInMyWomb
		AGC_118 = 235, // @KochamDonga
		GC_119 = 236, // Dość!
		AGC_119 = 237, // @MrocznyRycerz
		GC_120 = 238, // Jeśli się zgodzisz, to to nie jest morderstwo #GoRisa
		AGC_120 = 239, // @SadystycznaSlodycz
		GC_121 = 240, // Cześć, przystojniaku! #GoDong #DongWeMnie
		AGC_121 = 241, // @Geraldine
		GC_122 = 242, // Śmierć prowadzi do uznania #GoRisa
		AGC_122 = 243, // @KrwawaSztuka91
		GC_123 = 244, // Niech ktoś rozwali tego cholernego robota?
		AGC_123 = 245, // @AngielskiKon
		GC_124 = 246, // Lawrence potrafi walczyć, stary
		AGC_124 = 247, // @Szczekolamacz
		GC_125 = 248, // 8 NATURALNYCH ćwiczeń na powiększenie penisa! Sprawdź je już TERAZ!
		AGC_125 = 249, // @OgierD
		GC_126 = 250, // Wolę być tłusta niż wyglądać jak Svet #GoMiranda #SvetGowno
		AGC_126 = 251, // @Perelka
		GC_127 = 252, // Chcę zobaczyć, jak DONG wszystkich wyrucha #GoDong
		AGC_127 = 253, // @ZhaoBing
		GC_128 = 254, // Zawsze jak Dong spogląda w kamerę, to mam orgazm #DongWeMnie
		AGC_128 = 255, // @Soczysta6
		GC_129 = 256, // Jestem hetero, ale dałbym się wyruchać Dongowi #GoDong
		AGC_129 = 257, // @Justin438
		GC_130 = 258, // Wolę umrzeć niż wyglądać jak Svet #SvetGowno
		AGC_130 = 259, // @HoloKrazownik
		GC_131 = 260, // GUTS jest dla dzieci, prawdziwi faceci wolą maszyny rolnicze #StylZobory
		AGC_131 = 261, // @KukurydzianyRozek72
		GC_132 = 262, // Risa-chan wal satsugai! #satsugai #moe
		AGC_132 = 263, // @Krauser3rd
		GC_133 = 264, // Nudna jak chuj ta walka. Spadam. #Bieda
		AGC_133 = 265, // @UharaLtt867
		GC_134 = 266, // Wow. Tyle przemoc. Krew tak bardzo.
		AGC_134 = 267, // @PiesMafii
		GC_135 = 268, // Ocalmy środowisko! Poparcie dla Jacka! #GoJack
		AGC_135 = 269, // @VeganskiLord
		GC_136 = 270, // Chcę się zatopić w tych rozkosznych fałdkach #GoMiranda
		AGC_136 = 271, // @LubieBBW
		GC_137 = 272, // Maromba wyruchał Donga pistoletem pokuty #KosciolMiesniaMiesni
		AGC_137 = 273, // @SilnyJanek
		GC_138 = 274, // Czas na klapsa. BUZIACZKI! #GoDong
		AGC_138 = 275, // @RadosnyJarek
		GC_139 = 276, // Jesteś PRIONEM!
		AGC_139 = 277, // @ancap_anon
		GC_140 = 278, // Kiedyś walczyłem w GUTS, ale oberwałem wibratorem w kolano #GoDong
		AGC_140 = 279, // @OtHuragan
		GC_141 = 280, // Dong to seksistowski drań, który uprzedmiatawia facetów #RównePrawa #StopDong
		AGC_141 = 281, // @PrawyAktywistaM
		GC_142 = 282, // Urwij Dongowi drąga, Risa-chan <: #Krewzjaj #GoRisa #StopDong
		AGC_142 = 283, // @MoeKyun83
		GC_143 = 284, // Poznaj 21 legalnych sposobów na zarabianie w sieci!
		AGC_143 = 285, // @DostawaSmieci14
		GC_144 = 286, // Gdyby D.B. walczył, to by ich wszystkich rozjebał #GoDB #GoGUTS
		AGC_144 = 287, // @YenGV
		GC_145 = 288, // Dostanę raka przez ten szoł #StopGUTS
		AGC_145 = 289, // @WalczOludzi
		GC_146 = 290, // Dong jest malutki, Miranda go zgniecie #GoMiranda
		AGC_146 = 291, // @NajlepszyLM
		GC_147 = 292, // Fitness prowadzi do zbawienia #KosciolMiesniaMiesni
		AGC_147 = 293, // @Puszapy
		GC_148 = 294, // Zobacz 10 niesamowitych rzeczy połkniętych przez węże!
		AGC_148 = 295, // @DostawaSmieci23
		GC_149 = 296, // Wyślij gołe fotki, Jack *-* S2 #GoJack #SexyLumberjack
		AGC_149 = 297, // @JosieMosy
		GC_150 = 298, // Zahamuj dwych, ile możesz #RIP
		AGC_150 = 299, // @Wielkolud
		GC_151 = 300, // Hail Hydra
		AGC_151 = 301, // @CapZdrajca
		GC_152 = 302, // Uczyńmy przemoc wielką ponownie #GoGUTS
		AGC_152 = 303, // @Pomaranczowy
		GC_153 = 304, // Brałeś udział w 100-kącie? Dong brał #respect #celezyciowe #GoDong
		AGC_153 = 305, // @Mruczek
		GC_154 = 306, // D.B. na prezydenta w 2068 #GoDB #GoGUTS
		AGC_154 = 307, // @SezzleIDK
		GC_155 = 308, // Wiedzieliście, że Dong i D.B. chodzili razem do klasy? #przyjazn
		AGC_155 = 309, // @Jackson8
		GC_156 = 310, // Znamy, znamy GUTS #GoGUTS
		AGC_156 = 311, // @RickNieZyje
		GC_157 = 312, // Snape zabija Dumbledora #Tom6 #HP
		AGC_157 = 313, // @PozneSpoilery
		GC_158 = 314, // Ned Stark umiera #Tom1 #GOT
		AGC_158 = 315, // @PozneSpoilery
		GC_159 = 316, // Svet wygra bez problemu #GoSvet #GolcePiaskowe
		AGC_159 = 317, // @FannySolo
		GC_160 = 318, // Gdzie ja dałem klucze...? #ZnajdzMojeKlucze
		AGC_160 = 319, // @ForgGuy
		GC_161 = 320, // Urywam KOŃCZYNY #WstroneGUTS
		AGC_161 = 321, // @ChemWaltz
		GC_162 = 322, // Master of GUTS is pulling his strings! #GoDB
		AGC_162 = 323, // @Metallik
		GC_163 = 324, // Niech pan im pokaże, sierżancie! #GoSam
		AGC_163 = 325, // @AmerykanskaDuma
		GC_164 = 326, // Mój dziadek był w wojsku z Samuelem #duma #GoSam
		AGC_164 = 327, // @KevinKobra
		GC_165 = 328, // Wszyscy poddamy się Duchowi Kairu! #GoSam
		AGC_165 = 329, // @BialeTsunami
		GC_166 = 330, // Samuel kontra Maromba! Kto wygra? #GUTSVS #Obstawiamy
		AGC_166 = 331, // @VSTV
		GC_167 = 332, // Podczas walki nie zauważył nawet, że ma złamaną nogę #GoSam
		AGC_167 = 333, // @RichardCork
		GC_168 = 334, // Niech ktoś zdejmie tego dziada #StopSam
		AGC_168 = 335, // @ZwycieskiKsiezyc
		GC_169 = 336, // Co to, kurwa, ma być? Inspektor Gadget? #StopSam
		AGC_169 = 337, // @Josiah3
		GC_170 = 338, // Milion ludzi na wojnie - sowiecki szał! #Wojna
		AGC_170 = 339, // @SputnikToKlamstwo
		GC_171 = 340, // Risa-chaaaan, zabij dla mnie tego starucha! #GoRisa #StopSam
		AGC_171 = 341, // @Sasunaru
		GC_172 = 342, // Dong jest spoko, ale Samuel go zniszczy
		AGC_172 = 343, // @Stalingrad
		GC_173 = 344, // Ten klaun nie ma szans z prawdziwym żołnierzem #GoSam
		AGC_173 = 345, // @WyjekFelek
		GC_174 = 346, // Chcemy GUTS na MOTORACH!!! #GoGUTS #TCG
		AGC_174 = 347, // @YamiTristan
		GC_175 = 348, // Graj ostro, ucz się ostro, umrzyj na ostro! #GUTS
		AGC_175 = 349, // @PotworZliceum
		GC_176 = 350, // 1000-stopniowy nóż tnie bronie GUTS. ZOBACZ TERAZ!
		AGC_176 = 351, // @DostawaSmieci23
		GC_177 = 352, // Lubię śpiewać, tańczyć i udawać... #zabawa
		AGC_177 = 353, // @Zasadzka
		GC_178 = 354, // Podpisz petycję i wprowadźmy pillarmenów do GUTS! #GoGUTS
		AGC_178 = 355, // @NhamuWaifu
		GC_179 = 356, // Moje dzieciaki uwielbiają ten szoł. Dzięki D.B! #GUTSDlaDzieci
		AGC_179 = 357, // @Milyrodzic
		GC_180 = 358, // Zobacz mój kanał ze świetnymi nagraniami z GUTS! #wyjatkowe
		AGC_180 = 359, // @BrixieBoxo
		GC_181 = 360, // Jeszcze nie osiągnąłem finalnej formy! #transformation #alien
		AGC_181 = 361, // @Smokarz
		GC_182 = 362, // Ogarnij się #StarzyMistrzowie #SalaSlawy
		AGC_182 = 363, // @DuzyRysiek
		GC_183 = 364, // Nie piecz ciast z ciastoliny #LeniwyKucharz
		AGC_183 = 365, // @MetaStefka
		GC_184 = 366, // Nic nie jest wieczne, ale nic nie ginie #jednorodnosc
		AGC_184 = 367, // @KrioTyp
		GC_185 = 368, // Przegrałeś #gra
		AGC_185 = 369, // @Autoprzypomnienie
		GC_186 = 370, // Chcę modowej bitwy między D.B. i Mirandą! #GwiazdyGUTS
		AGC_186 = 371, // @Brabs28
		GC_187 = 372, // Ma ktoś filmik z gołym Marombą? #SeksiMiesnie
		AGC_187 = 373, // @Sissy803
		GC_188 = 374, // Obejrzałabym Donga i Jack w akcji. Razem są piękni. #gejowelowe
		AGC_188 = 375, // @FankaYaoi98
		GC_189 = 376, // Do dupy to, jak D.B. już nie walczy #NiechWracaJudge
		AGC_189 = 377, // @JonJohnson
		GC_190 = 378, // Odessaj jej tłuszcz, Jack! #GoJack #StopMiranda
		AGC_190 = 379, // @ChudyPlywak
		GC_191 = 380, // Umierasz chudy, albo żyjesz tak długo, że grubniesz
		AGC_191 = 381, // @MadraMysz
		GC_192 = 382, // RZEŹNIA w blaviken! #GoSam
		AGC_192 = 383, // @GeraltRozwala
		GC_193 = 384, // Jeśli jest krew, to może być SZTUKA! #GoRisa
		AGC_193 = 385, // @CanvasJun
		GC_194 = 386, // SIE GRA, SIE WYGRYWA #GoMaromba
		AGC_194 = 387, // @Smrodek
		GC_195 = 388, // Krew nigdy mnie nie ruszała #KrwawaKsiezniczka #GoRisa
		AGC_195 = 389, // @SzkarlatnyOgien
		GC_196 = 390, // Podatki to śmierć, państwo to mafia, a unikanie podatków to samoobrona
		AGC_196 = 391, // @Anonim
		GC_197 = 392, // Lepiej było, gdy mieszkaliśmy w jaskiniach
		AGC_197 = 393, // @Anonim
		GC_198 = 394, // To jest SZALEŃSTWO, nie to jest GUTS #GoGUTS #przemoc
		AGC_198 = 395, // @Greckosc
		GC_199 = 396, // Chwała słońcu! #GobalneOcieplenieOK
		AGC_199 = 397, // @SpadkobiercaAstory
		GC_200 = 398, // Ten sezon jest ZAJEBISTY #GoGUTS
		AGC_200 = 399, // @Galaretka91
		GC_201 = 400, // Anita jest taka normalna #GoAnita
		AGC_201 = 401, // @WiceTroj
		GC_202 = 402, // Powiemy jej? #Qwerta #GoAnita
		AGC_202 = 403, // @U5t4
		GC_203 = 404, // Qwerta jest de best! #GoAnita
		AGC_203 = 405, // @Pierdolec33
		GC_204 = 406, // Gdzie jest ten nikczemny robot... #Qwerta
		AGC_204 = 407, // @Scout23
		GC_205 = 408, // Skąd ona bierze krew? #Qwerta
		AGC_205 = 409, // @SazzleBang
		GC_206 = 410, // Anita wcaaale nie jest podejrzana... #GoAnita
		AGC_206 = 411, // @MackBeth
		GC_207 = 412, // Załatw ich, QWERTA! Chwała robotom! #GoAnita
		AGC_207 = 413, // @J1100L
		GC_208 = 414, // WYŁACZ SYSTEM QWERTA!! Po 10 latach to już nie śmieszy #StopAnita
		AGC_208 = 415, // @T800
		GC_209 = 416, // Skoro Jack rabie drewno, to posieka Qwertę #GoJack #StopAnita
		AGC_209 = 417, // @AllanJosh
		GC_210 = 418, // Eliminacje do GUTS w tym sezonie były zajebiście śmieszne #GoGUTS
		AGC_210 = 419, // @Pradahla
		GC_211 = 420, // Niezła de mola ²³ #sciencebitch
		AGC_211 = 421, // @RickGej
		GC_212 = 422, // Myślałam, że roboty nie mogą walczyć #StopAnita
		AGC_212 = 423, // @MarieMajo
		GC_213 = 424, // Anita ma osobliwe poczucie stylu. Podoba mi się #GoAnita
		AGC_213 = 425, // @EterreLire
		GC_214 = 426, // D.B. to skończony dupek #GoDong #StopDB
		AGC_214 = 427, // @PlomienieUrya
		GC_215 = 428, // Głosuj na ulubioną dziewczynę w GUTS! Svet, Miranda, Risa czy Anita? GŁOSUJ!
		AGC_215 = 429, // @DostawaSmieci94
		GC_216 = 430, // Głosuj na najbardziej seksownego ogiera w GUTS! Jack, Maromba, Sam, Dong czy D.B.?
		AGC_216 = 431, // @DostawaSmieci44
		GC_217 = 432, // Cześć. Nazywam się Samara. A przynajmniej tak się nazywałam przed śmiercią. Jeśli nie będziesz współpr...
		AGC_217 = 433, // @Lancuchowy13
		GC_218 = 434, // Samuel wie, co robić ze złomem #GoSam #StopAnita
		AGC_218 = 435, // @TomahawkB
		GC_219 = 436, // Dajesz, wcale-nie-podejrzana koleżanko, zabij ich wszystkich! #GoAnita
		AGC_219 = 437, // @CzarowneGitary
		GC_220 = 438, // Tak, Greg, do ciebie mówię
		AGC_220 = 439, // @TydzienEwki
		GC_221 = 440, // Dong nie wyrucha metalu #GoAnita #StopDong
		AGC_221 = 441, // @HejterDonga
		GC_222 = 442, // Dong WYRUCHA nawet metal! #GoDong #StopAnita
		AGC_222 = 443, // @FanDong
		GC_223 = 444, // Anita zgniecie wszystkich swoją nijakością #GoAnita
		AGC_223 = 445, // @SasaMir
		GC_224 = 446, // Risa-chan, jesteś cudowna! Nie to co ten durny robot #GoRisa #StopAnita
		/// <summary>
		/// The last value, 447, means Rows must hold 448 entries. That is 224 post rows and 224
		/// handle rows.
		/// </summary>
		AGC_224 = 447, // @WolfieChan76
	}

	/// <summary>
	/// Holds the member names as strings, in the same order as rowIds, so that index i here names
	/// enum value i. Nothing in this file reads it, so its order is kept only by matching the enum
	/// by hand.
	/// </summary>
	public string[] rowNames = new string[]
	{
		"GC_001", // Kocham cię Jackkk!!! Wróć, kochany! <3 <3 <3 #tartak
		"AGC_001", // @DianeSlumber
		"GC_002", // Boski szoł! Ale włosy DB Judge - do bani. Katastrofa #bezstylu
		"AGC_002", // @JaquesJanine
		"GC_003", // Wal się Jack, razem z tymi swoimi grinpisowymi, hipisowymi pedałami #kurwa #gowno #pedaly
		"AGC_003", // @ECartman
		"GC_004", // Jack, I just met you, this is crazy, but here's my number, so call me maybe #randka
		"AGC_004", // @CROficjalny
		"GC_005", // Czemu Jack jest w low poly? #unity3D #bezkasy
		"AGC_005", // @Mike_Sony
		"GC_006", // Jack, bądź ze mną! Kofffam cię <3 #geje #milosc #gejmilosc
		"AGC_006", // @MFeliciano
		"GC_007", // Green Peace to przekręt stworzony przez CIA, uważajcie #wszedzieszpiedzy
		"AGC_007", // @ESnowden
		"GC_008", // Powstrzymajcie globalne ocieplenie! Błagam! #aNieMowilem #ocalicswiat
		"AGC_008", // @AlGore
		"GC_009", // Jak on wali gruchę bez rąk? Arbuzem? #problemyZamputacja
		"AGC_009", // @JimLvnstin
		"GC_010", // Mój fajerbol cie rozerwie #sztukiwalki #hadouken
		"AGC_010", // @RyuSF
		"GC_011", // Jestem najsilniejsza na świecie! Walcz ze mną! #sztukiwalki #feminizm
		"AGC_011", // @PrawdziwaChun
		"GC_012", // Jak się spotkamy, to połamie ci łapy! #sztukiwalki #mateczkarosja
		"AGC_012", // @ZangaRosja
		"GC_013", // Wracaj do domu i spędzaj czas z rodziną! #LepszyTy
		"AGC_013", // @PolkownikGui
		"GC_014", // Get over here! #Tweetality
		"AGC_014", // @ZoltyNinja
		"GC_015", // Finish Him!!!
		"AGC_015", // @SuperGlos
		"GC_016", // It's a me! #AnotherCastle
		"AGC_016", // @Mario
		"GC_017", // Lepsze to niż nic...
		"AGC_017", // @Mocarny9
		"GC_018", // Cała ta walka mnie nakręca
		"AGC_018", // @SashaG
		"GC_019", // Nie ma celu, ale jak dotrzemy do celu, to będą dwa cele!
		"AGC_019", // @PrezydentHue
		"GC_020", // HUEHuEHUehueHUEH BR RB RBBR HuehuHEU
		"AGC_020", // @Brazylia
		"GC_021", // Is this real life, or is it just fantasy? #Mama
		"AGC_021", // @FreddyM
		"GC_022", // Welcome to The Jungle, baby! You're gonna die - GUTS!!!
		"AGC_022", // @A_Rose
		"GC_023", // Walczą gorzej od mojej babki #nudawchuj
		"AGC_023", // @UBolt3
		"GC_024", // Mój dziadek wali mocniej niż te głąby #WTF
		"AGC_024", // @T_Crews_Jr
		"GC_025", // You will respect my authoritaaaah
		"AGC_025", // @ECartman
		"GC_026", // Napij się, Jack! Alkohol to przyczyna i skutek wszystkich naszych problemów #DOH
		"AGC_026", // @HomerJS
		"GC_027", // Nikt mi nie będzie mówił, jak mam żyć, KASZTANY JEBANE!
		"AGC_027", // @Joseph
		"GC_028", // BIEDA!!!!!!!!!!!
		"AGC_028", // @NajlepszySredniak
		"GC_029", // Lubię żółwie
		"AGC_029", // @5z4L0nyCh1op4k
		"GC_030", // Ten szoł ssie! Tak NIE MOŻNA! #wstyd
		"AGC_030", // @Scroooooge
		"GC_031", // Check yourself before you shrek yourself
		"AGC_031", // @ShrekKocha
		"GC_032", // Jesteśmy numer jeden! #Leniwy
		"AGC_032", // @RobbieRotten
		"GC_033", // Dostanę raka przez ten szoł #madrosc
		"AGC_033", // @_anon
		"GC_034", // W DUPE se wsadź tą wyrwaną łapę!
		"AGC_034", // @SkankHunt42
		"GC_035", // Budujemy przyszłość! #energia
		"AGC_035", // @EMusk
		"GC_036", // Somebody once told me, the world is gonna roll me #ShrekIsLove
		"AGC_036", // @JonSudano
		"GC_037", // Niech boże zastępy zlitują się nad tym GRUBYM FRAJEREM! #KosciulMiesniamiesni
		"AGC_037", // @MarombaFTW
		"GC_038", // Ran Ran Ru!
		"AGC_038", // @Donarudo
		"GC_039", // Co się dzieje? #posepnyczerep
		"AGC_039", // @HeMan_76
		"GC_040", // Walka jest ustawiona. To nie fer!
		"AGC_040", // @USA_2017
		"GC_041", // Never gonna give you up, never gonna let you down!
		"AGC_041", // @Rick_Lover
		"GC_042", // Thank you mr. skeltal
		"AGC_042", // @TripleS
		"GC_043", // Nowe roboty domowe na wyprzedaży w PIĄTEK! #WYPRZEDARZ
		"AGC_043", // @GooberOficjalny
		"GC_044", // Kanadyjski model 0B-V10-UZ zostanie wypuszczony w lipcu! #PREMIERA
		"AGC_044", // @GooberOficjalny
		"GC_045", // Po co szukać miłości skoro, można ją kupić? #MiloscZaPieniadze
		"AGC_045", // @DL_Oficjalny
		"GC_046", // Zapisy do BFF trwają! Przyprowadźcie swoje dzieci! #MiniCeleb
		"AGC_046", // @BFF_Oficjalny
		"GC_047", // Oglądajcie powtórkę "Królewskiego dziecka" na naszym kanale!
		"AGC_047", // @BFF_Oficjalny
		"GC_048", // Nowy sezon "Rozwałki w liceum" już jutro! #RWL
		"AGC_048", // @BFF_Oficjalny
		"GC_049", // Co sądzicie o 12. sezonie "Letniego obozu"?
		"AGC_049", // @BFF_Oficjalny
		"GC_050", // STUMP: Oficjalny sponsor GUTS od 2047!
		"AGC_050", // @STUMP_Oficjalny
		"GC_051", // Gdy potrzebna ci pomocna dłoń, słuchawkę chwyć i dzwoń: STUMP! Najlepsze protezy na rynku! #ZMIANA
		"AGC_051", // @STUMP_Oficjalny
		"GC_052", // Protezy są seksi! #Atrakcyjne
		"AGC_052", // @STUMP_Oficjalny
		"GC_053", // STUMP: Certyfikowane i autoryzowane protezy bojowe dostępne przez ograniczony czas!
		"AGC_053", // @STUMP_Oficjalny
		"GC_054", // Nie przegap walk MODYFIKOWANYCH ZWIERZĄT w EBAMA!
		"AGC_054", // @EBAMA_Oficjalny
		"GC_055", // Pamiętasz "Dzikie koty"? Powiedz nam, czy masz ochotę na drugi sezon!
		"AGC_055", // @EBAMA_Oficjalny
		"GC_056", // Arktyczni łowcy - nigdy nie jest za zimno na krew! Już w kwietniu!
		"AGC_056", // @EBAMA_Oficjalny
		"GC_057", // Głosuj na ulubiony sezon EBAMA na naszym kanale!
		"AGC_057", // @EBAMA_Oficjalny
		"GC_058", // Tęsknisz do walk mecha-zwierzaków?! Wiemy, wiemy! #GRRRR
		"AGC_058", // @EBAMA_Oficjalny
		"GC_059", // Zwiększ swój status z Likerr! #NigdyWiecejAnonimow
		"AGC_059", // @Likerr_@EBAMA
		"GC_060", // Tunak Tunak Tun Dadada
		"AGC_060", // @Dahler_Mendi
		"GC_061", // Deus Vult!
		"AGC_061", // @1_Krucjata
		"GC_062", // Sprawdź najlepsze GRY na naszym kanale! #gry #okazje #tanio
		"AGC_062", // @adsprovider197
		"GC_063", // Szybko, szybko, szybko!
		"AGC_063", // @Sonic
		"GC_064", // Nasza jest furia!
		"AGC_064", // @StannisTheMannis
		"GC_065", // Strzelmy shwifty! #szechuan
		"AGC_065", // @R&M2016
		"GC_066", // Nie sądzicie, że ten szoł jest trochę zbyt przegięty?! #StopGUTS
		"AGC_066", // @Szatan21
		"GC_067", // Dotarliśmy już?
		"AGC_067", // @osiol911
		"GC_068", // Już nie żyjesz.
		"AGC_068", // @JohnPolnocnaGwiazda
		"GC_069", // Fajnie by było, gdyby D.B. wrócił do walki! #SexyJudge #GoGUTS
		"AGC_069", // @T-Lover_L33T
		"GC_070", // Więcej rzeźni, D.B.! Dajesz! #WiecejKrwi #Przemoc
		"AGC_070", // @GUTS_Fan28
		"GC_071", // Ta walka ssie! #WiecejKrwi #GUTSSSIE
		"AGC_071", // @Hejter887
		"GC_072", // Ktoś lubi sado-maso?
		"AGC_072", // @DominaXXI
		"GC_073", // Się gra, się wygrywa #KosciolMiesniaMiesni #Maromba
		"AGC_073", // @Z-Dynamitowy
		"GC_074", // Svet lepiej jeździ na motorach #SvetKanyvel #GUTSSSIE
		"AGC_074", // @2G00D4U
		"GC_075", // Maromba oczyści ten plugawy szoł! #KosciolMiesniaMiesni #Maromba
		"AGC_075", // @Fitnesss_Rzadzi
		"GC_076", // Wolę obejrzeć film z Pelé
		"AGC_076", // @Chespirito_99
		"GC_077", // Wybierz Likerr: tanie trolle w twojej kieszeni! #Likerr #Trolle
		"AGC_077", // @Likerr_@EBAMA
		"GC_078", // Żyjesz jak Maromba albo umierasz w walce #KosciolMiesniaMiesni #Maromba
		"AGC_078", // @MiesienM19
		"GC_079", // Chcę znów zobaczyć Golców piaskowych na żywo! #Punk #GolcePiaskowe
		"AGC_079", // @M013R4tZ
		"GC_080", // Punk nie umarł! Dajesz Svet! #SvetKanyvel #Punk #GolcePiaskowe
		"AGC_080", // @Kanyvel_Zly
		"GC_081", // Kiedy nowy modelu 0B? Ten jest do dupy niepodobny!111 #0BSsie #Goober
		"AGC_081", // @Mou44_
		"GC_082", // Zatańcz dla nas, D.B.! Pokaż te kocie ruchy! #SexyJudge
		"AGC_082", // @Dorothy_DB
		"GC_083", // Pokaż, na co cię stać
		"AGC_083", // @WielkiLeb
		"GC_084", // Kiedyś ten szoł był dobry! Kiedyś... #StareDobreCzasy #GUTSSSIE
		"AGC_084", // @FarmaPepperidge
		"GC_085", // Ej, wy, stać was na więcej! #GoGUTS
		"AGC_085", // @Mark-o-99
		"GC_086", // To nie walka, to masakra! #StopGUTS
		"AGC_086", // @Metalowy_BUM
		"GC_087", // Zmów za mnie modlitwę, Maromba! #KosciolMiesniaMiesni
		"AGC_087", // @Greg2Silny
		"GC_088", // Kto gra koszygłówkę? #Koszyglowka #Krwawysport
		"AGC_088", // @Pr0f35i0na1i5t4
		"GC_089", // Patrzcie na mnie!
		"AGC_089", // @DzieckoWojny99
		"GC_090", // Ej Svet, twoja urwana ręka jest bardziej popularna niż ty!
		"AGC_090", // @BuddyJokR7
		"GC_091", // Kiedy będą walki polityków?
		"AGC_091", // @CzerwonaPiesc
		"GC_092", // Bagger288 powinien walczyć w GUTS!
		"AGC_092", // @Ermans
		"GC_093", // Zmieńcie te dupowe pułapki! #Wiecejkrwi #przemoc
		"AGC_093", // @DanielSasori
		"GC_094", // Potnij je wszystkie!
		"AGC_094", // @AshDash
		"GC_095", // Łap za cipkę! #Sciana
		"AGC_095", // @DonTrampolin
		"GC_096", // Nie jestem zabawką, TY JESTEŚ ZABAWKA!
		"AGC_096", // @BuzzyLite
		"GC_097", // To jest prawdziwe życie? #Narkotykizawszespoko
		"AGC_097", // @NienawidzeDentysty
		"GC_098", // Debil z ciebie, kosmiczny kretyn i idiota! #Ukryjdzieci
		"AGC_098", // @ToineDods
		"GC_099", // Co mówi lisek? #Aoooooo
		"AGC_099", // @Fox_Not
		"GC_100", // Miranda, schrup mnie na deser! #pycha
		"AGC_100", // @LubieBBW
		"GC_101", // Risa-chan, kocham cię, zabij mnie :3
		"AGC_101", // @KawaiiPandaKun
		"GC_102", // Takie pospólstwo jak wy nie zasługuje na Mirandę #GoMiranda
		"AGC_102", // @GrubaKsiezniczka
		"GC_103", // Jebał pies tłustą Mirandę, Maromba ją rozwali #KosciolMiesniaMiesni
		"AGC_103", // @Fitnesss_Rzadzi
		"GC_104", // Zdechnij, proszę :)
		"AGC_104", // @Cien554
		"GC_105", // Panowie, muskuły Maromba są sztuczne. To ŚCIEMA! #GoMiranda
		"AGC_105", // @Zjezyczkiem
		"GC_106", // Ty szalony typie
		"AGC_106", // @Kamerkownia
		"GC_107", // Wyobraźnia jest ważniejsza niż wiedza #MozeNie
		"AGC_107", // @A.E
		"GC_108", // Risa-chan zabiła mojego kuzyna! Zazdro! #SlawnyKrewny
		"AGC_108", // @CudneShoujo
		"GC_109", // Chcę być jak Miranda! Ona jest boska! #GoMiranda
		"AGC_109", // @ChubGurl90
		"GC_110", // Posrało was! Jak można lubić tłustą świnię - Mirandę #KosciolMiesniaMiesni
		"AGC_110", // @MarombaFTW
		"GC_111", // D.B. jest 1000x lepszy od Jacka #staryalejary
		"AGC_111", // @GeorgeMP
		"GC_112", // Oświadczyłbym się Mirandzie #GoMiranda
		"AGC_112", // @Kane85
		"GC_113", // Muzyka Svet to gówno #SvetGowno
		"AGC_113", // @PhridaO9
		"GC_114", // Codziennie oglądałem "Dzień dobry D.B."! #dobreczasy
		"AGC_114", // @MorrisJJ
		"GC_115", // "50 twarzy czerwonego" to NAJLEPSZY kanał. I kropka.
		"AGC_115", // @CelSamobojcy
		"GC_116", // Niech ktoś powstrzyma tego psychola! #StopRisa #Przemocbezsztuki
		"AGC_116", // @WielkaSuzan
		"GC_117", // Nikt nie dorasta Svet do pięt! #GoSvet
		"AGC_117", // @AnnaSpust
		"GC_118", // Dong, oddam ci się w każdej chwili :) #DongInMyWomb
		"AGC_118", // @KochamDonga
		"GC_119", // Dość!
		"AGC_119", // @MrocznyRycerz
		"GC_120", // Jeśli się zgodzisz, to to nie jest morderstwo #GoRisa
		"AGC_120", // @SadystycznaSlodycz
		"GC_121", // Cześć, przystojniaku! #GoDong #DongWeMnie
		"AGC_121", // @Geraldine
		"GC_122", // Śmierć prowadzi do uznania #GoRisa
		"AGC_122", // @KrwawaSztuka91
		"GC_123", // Niech ktoś rozwali tego cholernego robota?
		"AGC_123", // @AngielskiKon
		"GC_124", // Lawrence potrafi walczyć, stary
		"AGC_124", // @Szczekolamacz
		"GC_125", // 8 NATURALNYCH ćwiczeń na powiększenie penisa! Sprawdź je już TERAZ!
		"AGC_125", // @OgierD
		"GC_126", // Wolę być tłusta niż wyglądać jak Svet #GoMiranda #SvetGowno
		"AGC_126", // @Perelka
		"GC_127", // Chcę zobaczyć, jak DONG wszystkich wyrucha #GoDong
		"AGC_127", // @ZhaoBing
		"GC_128", // Zawsze jak Dong spogląda w kamerę, to mam orgazm #DongWeMnie
		"AGC_128", // @Soczysta6
		"GC_129", // Jestem hetero, ale dałbym się wyruchać Dongowi #GoDong
		"AGC_129", // @Justin438
		"GC_130", // Wolę umrzeć niż wyglądać jak Svet #SvetGowno
		"AGC_130", // @HoloKrazownik
		"GC_131", // GUTS jest dla dzieci, prawdziwi faceci wolą maszyny rolnicze #StylZobory
		"AGC_131", // @KukurydzianyRozek72
		"GC_132", // Risa-chan wal satsugai! #satsugai #moe
		"AGC_132", // @Krauser3rd
		"GC_133", // Nudna jak chuj ta walka. Spadam. #Bieda
		"AGC_133", // @UharaLtt867
		"GC_134", // Wow. Tyle przemoc. Krew tak bardzo.
		"AGC_134", // @PiesMafii
		"GC_135", // Ocalmy środowisko! Poparcie dla Jacka! #GoJack
		"AGC_135", // @VeganskiLord
		"GC_136", // Chcę się zatopić w tych rozkosznych fałdkach #GoMiranda
		"AGC_136", // @LubieBBW
		"GC_137", // Maromba wyruchał Donga pistoletem pokuty #KosciolMiesniaMiesni
		"AGC_137", // @SilnyJanek
		"GC_138", // Czas na klapsa. BUZIACZKI! #GoDong
		"AGC_138", // @RadosnyJarek
		"GC_139", // Jesteś PRIONEM!
		"AGC_139", // @ancap_anon
		"GC_140", // Kiedyś walczyłem w GUTS, ale oberwałem wibratorem w kolano #GoDong
		"AGC_140", // @OtHuragan
		"GC_141", // Dong to seksistowski drań, który uprzedmiatawia facetów #RównePrawa #StopDong
		"AGC_141", // @PrawyAktywistaM
		"GC_142", // Urwij Dongowi drąga, Risa-chan <: #Krewzjaj #GoRisa #StopDong
		"AGC_142", // @MoeKyun83
		"GC_143", // Poznaj 21 legalnych sposobów na zarabianie w sieci!
		"AGC_143", // @DostawaSmieci14
		"GC_144", // Gdyby D.B. walczył, to by ich wszystkich rozjebał #GoDB #GoGUTS
		"AGC_144", // @YenGV
		"GC_145", // Dostanę raka przez ten szoł #StopGUTS
		"AGC_145", // @WalczOludzi
		"GC_146", // Dong jest malutki, Miranda go zgniecie #GoMiranda
		"AGC_146", // @NajlepszyLM
		"GC_147", // Fitness prowadzi do zbawienia #KosciolMiesniaMiesni
		"AGC_147", // @Puszapy
		"GC_148", // Zobacz 10 niesamowitych rzeczy połkniętych przez węże!
		"AGC_148", // @DostawaSmieci23
		"GC_149", // Wyślij gołe fotki, Jack *-* S2 #GoJack #SexyLumberjack
		"AGC_149", // @JosieMosy
		"GC_150", // Zahamuj dwych, ile możesz #RIP
		"AGC_150", // @Wielkolud
		"GC_151", // Hail Hydra
		"AGC_151", // @CapZdrajca
		"GC_152", // Uczyńmy przemoc wielką ponownie #GoGUTS
		"AGC_152", // @Pomaranczowy
		"GC_153", // Brałeś udział w 100-kącie? Dong brał #respect #celezyciowe #GoDong
		"AGC_153", // @Mruczek
		"GC_154", // D.B. na prezydenta w 2068 #GoDB #GoGUTS
		"AGC_154", // @SezzleIDK
		"GC_155", // Wiedzieliście, że Dong i D.B. chodzili razem do klasy? #przyjazn
		"AGC_155", // @Jackson8
		"GC_156", // Znamy, znamy GUTS #GoGUTS
		"AGC_156", // @RickNieZyje
		"GC_157", // Snape zabija Dumbledora #Tom6 #HP
		"AGC_157", // @PozneSpoilery
		"GC_158", // Ned Stark umiera #Tom1 #GOT
		"AGC_158", // @PozneSpoilery
		"GC_159", // Svet wygra bez problemu #GoSvet #GolcePiaskowe
		"AGC_159", // @FannySolo
		"GC_160", // Gdzie ja dałem klucze...? #ZnajdzMojeKlucze
		"AGC_160", // @ForgGuy
		"GC_161", // Urywam KOŃCZYNY #WstroneGUTS
		"AGC_161", // @ChemWaltz
		"GC_162", // Master of GUTS is pulling his strings! #GoDB
		"AGC_162", // @Metallik
		"GC_163", // Niech pan im pokaże, sierżancie! #GoSam
		"AGC_163", // @AmerykanskaDuma
		"GC_164", // Mój dziadek był w wojsku z Samuelem #duma #GoSam
		"AGC_164", // @KevinKobra
		"GC_165", // Wszyscy poddamy się Duchowi Kairu! #GoSam
		"AGC_165", // @BialeTsunami
		"GC_166", // Samuel kontra Maromba! Kto wygra? #GUTSVS #Obstawiamy
		"AGC_166", // @VSTV
		"GC_167", // Podczas walki nie zauważył nawet, że ma złamaną nogę #GoSam
		"AGC_167", // @RichardCork
		"GC_168", // Niech ktoś zdejmie tego dziada #StopSam
		"AGC_168", // @ZwycieskiKsiezyc
		"GC_169", // Co to, kurwa, ma być? Inspektor Gadget? #StopSam
		"AGC_169", // @Josiah3
		"GC_170", // Milion ludzi na wojnie - sowiecki szał! #Wojna
		"AGC_170", // @SputnikToKlamstwo
		"GC_171", // Risa-chaaaan, zabij dla mnie tego starucha! #GoRisa #StopSam
		"AGC_171", // @Sasunaru
		"GC_172", // Dong jest spoko, ale Samuel go zniszczy
		"AGC_172", // @Stalingrad
		"GC_173", // Ten klaun nie ma szans z prawdziwym żołnierzem #GoSam
		"AGC_173", // @WyjekFelek
		"GC_174", // Chcemy GUTS na MOTORACH!!! #GoGUTS #TCG
		"AGC_174", // @YamiTristan
		"GC_175", // Graj ostro, ucz się ostro, umrzyj na ostro! #GUTS
		"AGC_175", // @PotworZliceum
		"GC_176", // 1000-stopniowy nóż tnie bronie GUTS. ZOBACZ TERAZ!
		"AGC_176", // @DostawaSmieci23
		"GC_177", // Lubię śpiewać, tańczyć i udawać... #zabawa
		"AGC_177", // @Zasadzka
		"GC_178", // Podpisz petycję i wprowadźmy pillarmenów do GUTS! #GoGUTS
		"AGC_178", // @NhamuWaifu
		"GC_179", // Moje dzieciaki uwielbiają ten szoł. Dzięki D.B! #GUTSDlaDzieci
		"AGC_179", // @Milyrodzic
		"GC_180", // Zobacz mój kanał ze świetnymi nagraniami z GUTS! #wyjatkowe
		"AGC_180", // @BrixieBoxo
		"GC_181", // Jeszcze nie osiągnąłem finalnej formy! #transformation #alien
		"AGC_181", // @Smokarz
		"GC_182", // Ogarnij się #StarzyMistrzowie #SalaSlawy
		"AGC_182", // @DuzyRysiek
		"GC_183", // Nie piecz ciast z ciastoliny #LeniwyKucharz
		"AGC_183", // @MetaStefka
		"GC_184", // Nic nie jest wieczne, ale nic nie ginie #jednorodnosc
		"AGC_184", // @KrioTyp
		"GC_185", // Przegrałeś #gra
		"AGC_185", // @Autoprzypomnienie
		"GC_186", // Chcę modowej bitwy między D.B. i Mirandą! #GwiazdyGUTS
		"AGC_186", // @Brabs28
		"GC_187", // Ma ktoś filmik z gołym Marombą? #SeksiMiesnie
		"AGC_187", // @Sissy803
		"GC_188", // Obejrzałabym Donga i Jack w akcji. Razem są piękni. #gejowelowe
		"AGC_188", // @FankaYaoi98
		"GC_189", // Do dupy to, jak D.B. już nie walczy #NiechWracaJudge
		"AGC_189", // @JonJohnson
		"GC_190", // Odessaj jej tłuszcz, Jack! #GoJack #StopMiranda
		"AGC_190", // @ChudyPlywak
		"GC_191", // Umierasz chudy, albo żyjesz tak długo, że grubniesz
		"AGC_191", // @MadraMysz
		"GC_192", // RZEŹNIA w blaviken! #GoSam
		"AGC_192", // @GeraltRozwala
		"GC_193", // Jeśli jest krew, to może być SZTUKA! #GoRisa
		"AGC_193", // @CanvasJun
		"GC_194", // SIE GRA, SIE WYGRYWA #GoMaromba
		"AGC_194", // @Smrodek
		"GC_195", // Krew nigdy mnie nie ruszała #KrwawaKsiezniczka #GoRisa
		"AGC_195", // @SzkarlatnyOgien
		"GC_196", // Podatki to śmierć, państwo to mafia, a unikanie podatków to samoobrona
		"AGC_196", // @Anonim
		"GC_197", // Lepiej było, gdy mieszkaliśmy w jaskiniach
		"AGC_197", // @Anonim
		"GC_198", // To jest SZALEŃSTWO, nie to jest GUTS #GoGUTS #przemoc
		"AGC_198", // @Greckosc
		"GC_199", // Chwała słońcu! #GobalneOcieplenieOK
		"AGC_199", // @SpadkobiercaAstory
		"GC_200", // Ten sezon jest ZAJEBISTY #GoGUTS
		"AGC_200", // @Galaretka91
		"GC_201", // Anita jest taka normalna #GoAnita
		"AGC_201", // @WiceTroj
		"GC_202", // Powiemy jej? #Qwerta #GoAnita
		"AGC_202", // @U5t4
		"GC_203", // Qwerta jest de best! #GoAnita
		"AGC_203", // @Pierdolec33
		"GC_204", // Gdzie jest ten nikczemny robot... #Qwerta
		"AGC_204", // @Scout23
		"GC_205", // Skąd ona bierze krew? #Qwerta
		"AGC_205", // @SazzleBang
		"GC_206", // Anita wcaaale nie jest podejrzana... #GoAnita
		"AGC_206", // @MackBeth
		"GC_207", // Załatw ich, QWERTA! Chwała robotom! #GoAnita
		"AGC_207", // @J1100L
		"GC_208", // WYŁACZ SYSTEM QWERTA!! Po 10 latach to już nie śmieszy #StopAnita
		"AGC_208", // @T800
		"GC_209", // Skoro Jack rabie drewno, to posieka Qwertę #GoJack #StopAnita
		"AGC_209", // @AllanJosh
		"GC_210", // Eliminacje do GUTS w tym sezonie były zajebiście śmieszne #GoGUTS
		"AGC_210", // @Pradahla
		"GC_211", // Niezła de mola ²³ #sciencebitch
		"AGC_211", // @RickGej
		"GC_212", // Myślałam, że roboty nie mogą walczyć #StopAnita
		"AGC_212", // @MarieMajo
		"GC_213", // Anita ma osobliwe poczucie stylu. Podoba mi się #GoAnita
		"AGC_213", // @EterreLire
		"GC_214", // D.B. to skończony dupek #GoDong #StopDB
		"AGC_214", // @PlomienieUrya
		"GC_215", // Głosuj na ulubioną dziewczynę w GUTS! Svet, Miranda, Risa czy Anita? GŁOSUJ!
		"AGC_215", // @DostawaSmieci94
		"GC_216", // Głosuj na najbardziej seksownego ogiera w GUTS! Jack, Maromba, Sam, Dong czy D.B.?
		"AGC_216", // @DostawaSmieci44
		"GC_217", // Cześć. Nazywam się Samara. A przynajmniej tak się nazywałam przed śmiercią. Jeśli nie będziesz współpr...
		"AGC_217", // @Lancuchowy13
		"GC_218", // Samuel wie, co robić ze złomem #GoSam #StopAnita
		"AGC_218", // @TomahawkB
		"GC_219", // Dajesz, wcale-nie-podejrzana koleżanko, zabij ich wszystkich! #GoAnita
		"AGC_219", // @CzarowneGitary
		"GC_220", // Tak, Greg, do ciebie mówię
		"AGC_220", // @TydzienEwki
		"GC_221", // Dong nie wyrucha metalu #GoAnita #StopDong
		"AGC_221", // @HejterDonga
		"GC_222", // Dong WYRUCHA nawet metal! #GoDong #StopAnita
		"AGC_222", // @FanDong
		"GC_223", // Anita zgniecie wszystkich swoją nijakością #GoAnita
		"AGC_223", // @SasaMir
		"GC_224", // Risa-chan, jesteś cudowna! Nie to co ten durny robot #GoRisa #StopAnita
		"AGC_224", // @WolfieChan76
	};

	/// <summary>
	/// Filled once by the private constructor. The list is public and can be changed. Any Add,
	/// Insert or Remove by outside code moves later rows away from their enum values, and every
	/// lookup after that point goes off by the same amount.
	/// </summary>
	public List<Twitter_poPORow> Rows = new List<Twitter_poPORow>();

	/// <summary>
	/// Looks up by typed id. This is a direct positional index, so it costs no parsing or
	/// searching.
	/// </summary>
	public Twitter_poPORow GetRow(rowIds in_RowID)
	{
		// Stays null unless the indexer returns a value. Callers should be ready for a null row.
		Twitter_poPORow row = null;
		try {
			// The cast turns the id into its position. For example, AGC_010 (19) reads Rows[19],
			// which holds "@RyuSF". A value cast into rowIds from an int outside 0..447 is not a
			// defined member and reaches this indexer unchanged.
			row = Rows[(int) in_RowID];			
		} catch (KeyNotFoundException e) {
		    // The log line joins the enum's name, or its number if it is not defined, with the
		    // exception text. It is only written for the exception type named in this catch.
		    Debug.LogError(in_RowID + " not found: " + e.Message);
		}

		// Returns the row, or null when the catch above ran.
		return row;
	}
	
	/// <summary>
	/// Looks up by name, such as "GC_012". The name goes through Enum.Parse, so it follows that
	/// method's rules. Matching is case-sensitive: "gc_012" fails. Leading and trailing spaces are
	/// allowed. A purely numeric string like "23" is taken as value 23, AGC_012, whether or not a
	/// member has that name. A comma list is ORed together, so "GC_001, AGC_001" gives 0 | 1 = 1,
	/// which is AGC_001.
	/// </summary>
	public Twitter_poPORow GetRow(string in_RowString)
	{
		// Stays null if parsing or indexing throws one of the caught exceptions.
		Twitter_poPORow row = null;
		try {
			// Parsing gives the enum value and the cast gives the list position, the same mapping
			// GetRow(rowIds) uses.
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		} 
		catch (ArgumentException) {
			// One message covers unknown names, null, empty input and out-of-range numbers. The
			// logged text does not say which of these happened.
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}

		// Null whenever the error above was logged.
		return row;
	}

	/// <summary>
	/// Same lookup as GetRow(string), typed as the shared row interface for callers that work
	/// across tables. Each row is stored once in Rows, so both methods return the same object for
	/// the same name.
	/// </summary>
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		// Defaults to null for the same failure cases as GetRow(string).
		IGoogle2uRow row = null;
		try {
			// Uses the same parse rules as GetRow(string): case-sensitive names, numeric strings
			// and ORed comma lists.
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		} 
		catch (ArgumentException) {
			// Logs the same message as GetRow(string), so the log does not show which of the two
			// was called.
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}

		// Null when the lookup failed.
		return row;
	}
	
	/// <summary>
	/// Typed-id form of the interface lookup, for generic callers that hold a rowIds value.
	/// </summary>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		// Null unless the indexer returns.
		IGoogle2uRow row = null;
		try {
			// Direct positional read, like GetRow(rowIds). For example, GC_224 (446) reads the
			// second-to-last row.
			row = Rows[(int) in_RowID];			
		} catch (KeyNotFoundException e) {
		    // Logs the id and the exception text, as GetRow(rowIds) does.
		    Debug.LogError(in_RowID + " not found: " + e.Message);
		}

		// The row as the interface type, or null.
		return row;
	}

	/// <summary>
	/// Private, so the only instance is the one NestedTwitter_poPO creates. It runs once and adds
	/// all 448 rows in id order. Each Add must land at the index its enum value names, so the call
	/// order is the lookup table itself. Moving one pair of lines swaps the texts two ids return.
	/// </summary>
	private Twitter_poPO()
	{
		// Index 0, matching GC_001 = 0. The first argument repeats the enum name as text, and the
		// second is the display string.
		Rows.Add(new Twitter_poPORow(	// GC_001
			"GC_001", "Kocham cię Jackkk!!! Wróć, kochany! <3 <3 <3 #tartak"
		));
		// Index 1. Each handle Add directly follows its post, which keeps the post at an even
		// index and the handle at the next odd one.
		Rows.Add(new Twitter_poPORow(	// AGC_001
			"AGC_001", "@DianeSlumber"
		));
		Rows.Add(new Twitter_poPORow(	// GC_002
			"GC_002", "Boski szoł! Ale włosy DB Judge - do bani. Katastrofa #bezstylu"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_002
			"AGC_002", "@JaquesJanine"
		));
		Rows.Add(new Twitter_poPORow(	// GC_003
			"GC_003", "Wal się Jack, razem z tymi swoimi grinpisowymi, hipisowymi pedałami #kurwa #gowno #pedaly"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_003
			"AGC_003", "@ECartman"
		));
		Rows.Add(new Twitter_poPORow(	// GC_004
			"GC_004", "Jack, I just met you, this is crazy, but here's my number, so call me maybe #randka"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_004
			"AGC_004", "@CROficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_005
			"GC_005", "Czemu Jack jest w low poly? #unity3D #bezkasy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_005
			"AGC_005", "@Mike_Sony"
		));
		Rows.Add(new Twitter_poPORow(	// GC_006
			"GC_006", "Jack, bądź ze mną! Kofffam cię <3 #geje #milosc #gejmilosc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_006
			"AGC_006", "@MFeliciano"
		));
		Rows.Add(new Twitter_poPORow(	// GC_007
			"GC_007", "Green Peace to przekręt stworzony przez CIA, uważajcie #wszedzieszpiedzy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_007
			"AGC_007", "@ESnowden"
		));
		Rows.Add(new Twitter_poPORow(	// GC_008
			"GC_008", "Powstrzymajcie globalne ocieplenie! Błagam! #aNieMowilem #ocalicswiat"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_008
			"AGC_008", "@AlGore"
		));
		Rows.Add(new Twitter_poPORow(	// GC_009
			"GC_009", "Jak on wali gruchę bez rąk? Arbuzem? #problemyZamputacja"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_009
			"AGC_009", "@JimLvnstin"
		));
		Rows.Add(new Twitter_poPORow(	// GC_010
			"GC_010", "Mój fajerbol cie rozerwie #sztukiwalki #hadouken"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_010
			"AGC_010", "@RyuSF"
		));
		Rows.Add(new Twitter_poPORow(	// GC_011
			"GC_011", "Jestem najsilniejsza na świecie! Walcz ze mną! #sztukiwalki #feminizm"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_011
			"AGC_011", "@PrawdziwaChun"
		));
		Rows.Add(new Twitter_poPORow(	// GC_012
			"GC_012", "Jak się spotkamy, to połamie ci łapy! #sztukiwalki #mateczkarosja"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_012
			"AGC_012", "@ZangaRosja"
		));
		Rows.Add(new Twitter_poPORow(	// GC_013
			"GC_013", "Wracaj do domu i spędzaj czas z rodziną! #LepszyTy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_013
			"AGC_013", "@PolkownikGui"
		));
		Rows.Add(new Twitter_poPORow(	// GC_014
			"GC_014", "Get over here! #Tweetality"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_014
			"AGC_014", "@ZoltyNinja"
		));
		Rows.Add(new Twitter_poPORow(	// GC_015
			"GC_015", "Finish Him!!!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_015
			"AGC_015", "@SuperGlos"
		));
		Rows.Add(new Twitter_poPORow(	// GC_016
			"GC_016", "It's a me! #AnotherCastle"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_016
			"AGC_016", "@Mario"
		));
		Rows.Add(new Twitter_poPORow(	// GC_017
			"GC_017", "Lepsze to niż nic..."
		));
		Rows.Add(new Twitter_poPORow(	// AGC_017
			"AGC_017", "@Mocarny9"
		));
		Rows.Add(new Twitter_poPORow(	// GC_018
			"GC_018", "Cała ta walka mnie nakręca"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_018
			"AGC_018", "@SashaG"
		));
		Rows.Add(new Twitter_poPORow(	// GC_019
			"GC_019", "Nie ma celu, ale jak dotrzemy do celu, to będą dwa cele!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_019
			"AGC_019", "@PrezydentHue"
		));
		Rows.Add(new Twitter_poPORow(	// GC_020
			"GC_020", "HUEHuEHUehueHUEH BR RB RBBR HuehuHEU"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_020
			"AGC_020", "@Brazylia"
		));
		Rows.Add(new Twitter_poPORow(	// GC_021
			"GC_021", "Is this real life, or is it just fantasy? #Mama"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_021
			"AGC_021", "@FreddyM"
		));
		Rows.Add(new Twitter_poPORow(	// GC_022
			"GC_022", "Welcome to The Jungle, baby! You're gonna die - GUTS!!!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_022
			"AGC_022", "@A_Rose"
		));
		Rows.Add(new Twitter_poPORow(	// GC_023
			"GC_023", "Walczą gorzej od mojej babki #nudawchuj"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_023
			"AGC_023", "@UBolt3"
		));
		Rows.Add(new Twitter_poPORow(	// GC_024
			"GC_024", "Mój dziadek wali mocniej niż te głąby #WTF"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_024
			"AGC_024", "@T_Crews_Jr"
		));
		Rows.Add(new Twitter_poPORow(	// GC_025
			"GC_025", "You will respect my authoritaaaah"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_025
			"AGC_025", "@ECartman"
		));
		Rows.Add(new Twitter_poPORow(	// GC_026
			"GC_026", "Napij się, Jack! Alkohol to przyczyna i skutek wszystkich naszych problemów #DOH"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_026
			"AGC_026", "@HomerJS"
		));
		Rows.Add(new Twitter_poPORow(	// GC_027
			"GC_027", "Nikt mi nie będzie mówił, jak mam żyć, KASZTANY JEBANE!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_027
			"AGC_027", "@Joseph"
		));
		Rows.Add(new Twitter_poPORow(	// GC_028
			"GC_028", "BIEDA!!!!!!!!!!!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_028
			"AGC_028", "@NajlepszySredniak"
		));
		Rows.Add(new Twitter_poPORow(	// GC_029
			"GC_029", "Lubię żółwie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_029
			"AGC_029", "@5z4L0nyCh1op4k"
		));
		Rows.Add(new Twitter_poPORow(	// GC_030
			"GC_030", "Ten szoł ssie! Tak NIE MOŻNA! #wstyd"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_030
			"AGC_030", "@Scroooooge"
		));
		Rows.Add(new Twitter_poPORow(	// GC_031
			"GC_031", "Check yourself before you shrek yourself"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_031
			"AGC_031", "@ShrekKocha"
		));
		Rows.Add(new Twitter_poPORow(	// GC_032
			"GC_032", "Jesteśmy numer jeden! #Leniwy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_032
			"AGC_032", "@RobbieRotten"
		));
		Rows.Add(new Twitter_poPORow(	// GC_033
			"GC_033", "Dostanę raka przez ten szoł #madrosc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_033
			"AGC_033", "@_anon"
		));
		Rows.Add(new Twitter_poPORow(	// GC_034
			"GC_034", "W DUPE se wsadź tą wyrwaną łapę!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_034
			"AGC_034", "@SkankHunt42"
		));
		Rows.Add(new Twitter_poPORow(	// GC_035
			"GC_035", "Budujemy przyszłość! #energia"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_035
			"AGC_035", "@EMusk"
		));
		Rows.Add(new Twitter_poPORow(	// GC_036
			"GC_036", "Somebody once told me, the world is gonna roll me #ShrekIsLove"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_036
			"AGC_036", "@JonSudano"
		));
		Rows.Add(new Twitter_poPORow(	// GC_037
			"GC_037", "Niech boże zastępy zlitują się nad tym GRUBYM FRAJEREM! #KosciulMiesniamiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_037
			"AGC_037", "@MarombaFTW"
		));
		Rows.Add(new Twitter_poPORow(	// GC_038
			"GC_038", "Ran Ran Ru!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_038
			"AGC_038", "@Donarudo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_039
			"GC_039", "Co się dzieje? #posepnyczerep"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_039
			"AGC_039", "@HeMan_76"
		));
		Rows.Add(new Twitter_poPORow(	// GC_040
			"GC_040", "Walka jest ustawiona. To nie fer!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_040
			"AGC_040", "@USA_2017"
		));
		Rows.Add(new Twitter_poPORow(	// GC_041
			"GC_041", "Never gonna give you up, never gonna let you down!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_041
			"AGC_041", "@Rick_Lover"
		));
		Rows.Add(new Twitter_poPORow(	// GC_042
			"GC_042", "Thank you mr. skeltal"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_042
			"AGC_042", "@TripleS"
		));
		Rows.Add(new Twitter_poPORow(	// GC_043
			"GC_043", "Nowe roboty domowe na wyprzedaży w PIĄTEK! #WYPRZEDARZ"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_043
			"AGC_043", "@GooberOficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_044
			"GC_044", "Kanadyjski model 0B-V10-UZ zostanie wypuszczony w lipcu! #PREMIERA"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_044
			"AGC_044", "@GooberOficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_045
			"GC_045", "Po co szukać miłości skoro, można ją kupić? #MiloscZaPieniadze"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_045
			"AGC_045", "@DL_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_046
			"GC_046", "Zapisy do BFF trwają! Przyprowadźcie swoje dzieci! #MiniCeleb"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_046
			"AGC_046", "@BFF_Oficjalny"
		));
		// The escaped quotes become literal quote marks in the shown text, unlike the plain quotes
		// in the rowNames comments.
		Rows.Add(new Twitter_poPORow(	// GC_047
			"GC_047", "Oglądajcie powtórkę \"Królewskiego dziecka\" na naszym kanale!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_047
			"AGC_047", "@BFF_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_048
			"GC_048", "Nowy sezon \"Rozwałki w liceum\" już jutro! #RWL"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_048
			"AGC_048", "@BFF_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_049
			"GC_049", "Co sądzicie o 12. sezonie \"Letniego obozu\"?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_049
			"AGC_049", "@BFF_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_050
			"GC_050", "STUMP: Oficjalny sponsor GUTS od 2047!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_050
			"AGC_050", "@STUMP_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_051
			"GC_051", "Gdy potrzebna ci pomocna dłoń, słuchawkę chwyć i dzwoń: STUMP! Najlepsze protezy na rynku! #ZMIANA"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_051
			"AGC_051", "@STUMP_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_052
			"GC_052", "Protezy są seksi! #Atrakcyjne"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_052
			"AGC_052", "@STUMP_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_053
			"GC_053", "STUMP: Certyfikowane i autoryzowane protezy bojowe dostępne przez ograniczony czas!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_053
			"AGC_053", "@STUMP_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_054
			"GC_054", "Nie przegap walk MODYFIKOWANYCH ZWIERZĄT w EBAMA!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_054
			"AGC_054", "@EBAMA_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_055
			"GC_055", "Pamiętasz \"Dzikie koty\"? Powiedz nam, czy masz ochotę na drugi sezon!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_055
			"AGC_055", "@EBAMA_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_056
			"GC_056", "Arktyczni łowcy - nigdy nie jest za zimno na krew! Już w kwietniu!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_056
			"AGC_056", "@EBAMA_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_057
			"GC_057", "Głosuj na ulubiony sezon EBAMA na naszym kanale!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_057
			"AGC_057", "@EBAMA_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_058
			"GC_058", "Tęsknisz do walk mecha-zwierzaków?! Wiemy, wiemy! #GRRRR"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_058
			"AGC_058", "@EBAMA_Oficjalny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_059
			"GC_059", "Zwiększ swój status z Likerr! #NigdyWiecejAnonimow"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_059
			"AGC_059", "@Likerr_@EBAMA"
		));
		Rows.Add(new Twitter_poPORow(	// GC_060
			"GC_060", "Tunak Tunak Tun Dadada"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_060
			"AGC_060", "@Dahler_Mendi"
		));
		Rows.Add(new Twitter_poPORow(	// GC_061
			"GC_061", "Deus Vult!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_061
			"AGC_061", "@1_Krucjata"
		));
		Rows.Add(new Twitter_poPORow(	// GC_062
			"GC_062", "Sprawdź najlepsze GRY na naszym kanale! #gry #okazje #tanio"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_062
			"AGC_062", "@adsprovider197"
		));
		Rows.Add(new Twitter_poPORow(	// GC_063
			"GC_063", "Szybko, szybko, szybko!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_063
			"AGC_063", "@Sonic"
		));
		Rows.Add(new Twitter_poPORow(	// GC_064
			"GC_064", "Nasza jest furia!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_064
			"AGC_064", "@StannisTheMannis"
		));
		Rows.Add(new Twitter_poPORow(	// GC_065
			"GC_065", "Strzelmy shwifty! #szechuan"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_065
			"AGC_065", "@R&M2016"
		));
		Rows.Add(new Twitter_poPORow(	// GC_066
			"GC_066", "Nie sądzicie, że ten szoł jest trochę zbyt przegięty?! #StopGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_066
			"AGC_066", "@Szatan21"
		));
		Rows.Add(new Twitter_poPORow(	// GC_067
			"GC_067", "Dotarliśmy już?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_067
			"AGC_067", "@osiol911"
		));
		Rows.Add(new Twitter_poPORow(	// GC_068
			"GC_068", "Już nie żyjesz."
		));
		Rows.Add(new Twitter_poPORow(	// AGC_068
			"AGC_068", "@JohnPolnocnaGwiazda"
		));
		Rows.Add(new Twitter_poPORow(	// GC_069
			"GC_069", "Fajnie by było, gdyby D.B. wrócił do walki! #SexyJudge #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_069
			"AGC_069", "@T-Lover_L33T"
		));
		Rows.Add(new Twitter_poPORow(	// GC_070
			"GC_070", "Więcej rzeźni, D.B.! Dajesz! #WiecejKrwi #Przemoc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_070
			"AGC_070", "@GUTS_Fan28"
		));
		Rows.Add(new Twitter_poPORow(	// GC_071
			"GC_071", "Ta walka ssie! #WiecejKrwi #GUTSSSIE"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_071
			"AGC_071", "@Hejter887"
		));
		Rows.Add(new Twitter_poPORow(	// GC_072
			"GC_072", "Ktoś lubi sado-maso?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_072
			"AGC_072", "@DominaXXI"
		));
		Rows.Add(new Twitter_poPORow(	// GC_073
			"GC_073", "Się gra, się wygrywa #KosciolMiesniaMiesni #Maromba"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_073
			"AGC_073", "@Z-Dynamitowy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_074
			"GC_074", "Svet lepiej jeździ na motorach #SvetKanyvel #GUTSSSIE"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_074
			"AGC_074", "@2G00D4U"
		));
		Rows.Add(new Twitter_poPORow(	// GC_075
			"GC_075", "Maromba oczyści ten plugawy szoł! #KosciolMiesniaMiesni #Maromba"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_075
			"AGC_075", "@Fitnesss_Rzadzi"
		));
		Rows.Add(new Twitter_poPORow(	// GC_076
			"GC_076", "Wolę obejrzeć film z Pelé"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_076
			"AGC_076", "@Chespirito_99"
		));
		Rows.Add(new Twitter_poPORow(	// GC_077
			"GC_077", "Wybierz Likerr: tanie trolle w twojej kieszeni! #Likerr #Trolle"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_077
			"AGC_077", "@Likerr_@EBAMA"
		));
		Rows.Add(new Twitter_poPORow(	// GC_078
			"GC_078", "Żyjesz jak Maromba albo umierasz w walce #KosciolMiesniaMiesni #Maromba"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_078
			"AGC_078", "@MiesienM19"
		));
		Rows.Add(new Twitter_poPORow(	// GC_079
			"GC_079", "Chcę znów zobaczyć Golców piaskowych na żywo! #Punk #GolcePiaskowe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_079
			"AGC_079", "@M013R4tZ"
		));
		Rows.Add(new Twitter_poPORow(	// GC_080
			"GC_080", "Punk nie umarł! Dajesz Svet! #SvetKanyvel #Punk #GolcePiaskowe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_080
			"AGC_080", "@Kanyvel_Zly"
		));
		Rows.Add(new Twitter_poPORow(	// GC_081
			"GC_081", "Kiedy nowy modelu 0B? Ten jest do dupy niepodobny!111 #0BSsie #Goober"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_081
			"AGC_081", "@Mou44_"
		));
		Rows.Add(new Twitter_poPORow(	// GC_082
			"GC_082", "Zatańcz dla nas, D.B.! Pokaż te kocie ruchy! #SexyJudge"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_082
			"AGC_082", "@Dorothy_DB"
		));
		Rows.Add(new Twitter_poPORow(	// GC_083
			"GC_083", "Pokaż, na co cię stać"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_083
			"AGC_083", "@WielkiLeb"
		));
		Rows.Add(new Twitter_poPORow(	// GC_084
			"GC_084", "Kiedyś ten szoł był dobry! Kiedyś... #StareDobreCzasy #GUTSSSIE"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_084
			"AGC_084", "@FarmaPepperidge"
		));
		Rows.Add(new Twitter_poPORow(	// GC_085
			"GC_085", "Ej, wy, stać was na więcej! #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_085
			"AGC_085", "@Mark-o-99"
		));
		Rows.Add(new Twitter_poPORow(	// GC_086
			"GC_086", "To nie walka, to masakra! #StopGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_086
			"AGC_086", "@Metalowy_BUM"
		));
		Rows.Add(new Twitter_poPORow(	// GC_087
			"GC_087", "Zmów za mnie modlitwę, Maromba! #KosciolMiesniaMiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_087
			"AGC_087", "@Greg2Silny"
		));
		Rows.Add(new Twitter_poPORow(	// GC_088
			"GC_088", "Kto gra koszygłówkę? #Koszyglowka #Krwawysport"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_088
			"AGC_088", "@Pr0f35i0na1i5t4"
		));
		Rows.Add(new Twitter_poPORow(	// GC_089
			"GC_089", "Patrzcie na mnie!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_089
			"AGC_089", "@DzieckoWojny99"
		));
		Rows.Add(new Twitter_poPORow(	// GC_090
			"GC_090", "Ej Svet, twoja urwana ręka jest bardziej popularna niż ty!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_090
			"AGC_090", "@BuddyJokR7"
		));
		Rows.Add(new Twitter_poPORow(	// GC_091
			"GC_091", "Kiedy będą walki polityków?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_091
			"AGC_091", "@CzerwonaPiesc"
		));
		Rows.Add(new Twitter_poPORow(	// GC_092
			"GC_092", "Bagger288 powinien walczyć w GUTS!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_092
			"AGC_092", "@Ermans"
		));
		Rows.Add(new Twitter_poPORow(	// GC_093
			"GC_093", "Zmieńcie te dupowe pułapki! #Wiecejkrwi #przemoc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_093
			"AGC_093", "@DanielSasori"
		));
		Rows.Add(new Twitter_poPORow(	// GC_094
			"GC_094", "Potnij je wszystkie!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_094
			"AGC_094", "@AshDash"
		));
		Rows.Add(new Twitter_poPORow(	// GC_095
			"GC_095", "Łap za cipkę! #Sciana"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_095
			"AGC_095", "@DonTrampolin"
		));
		Rows.Add(new Twitter_poPORow(	// GC_096
			"GC_096", "Nie jestem zabawką, TY JESTEŚ ZABAWKA!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_096
			"AGC_096", "@BuzzyLite"
		));
		Rows.Add(new Twitter_poPORow(	// GC_097
			"GC_097", "To jest prawdziwe życie? #Narkotykizawszespoko"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_097
			"AGC_097", "@NienawidzeDentysty"
		));
		Rows.Add(new Twitter_poPORow(	// GC_098
			"GC_098", "Debil z ciebie, kosmiczny kretyn i idiota! #Ukryjdzieci"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_098
			"AGC_098", "@ToineDods"
		));
		Rows.Add(new Twitter_poPORow(	// GC_099
			"GC_099", "Co mówi lisek? #Aoooooo"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_099
			"AGC_099", "@Fox_Not"
		));
		Rows.Add(new Twitter_poPORow(	// GC_100
			"GC_100", "Miranda, schrup mnie na deser! #pycha"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_100
			"AGC_100", "@LubieBBW"
		));
		Rows.Add(new Twitter_poPORow(	// GC_101
			"GC_101", "Risa-chan, kocham cię, zabij mnie :3"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_101
			"AGC_101", "@KawaiiPandaKun"
		));
		Rows.Add(new Twitter_poPORow(	// GC_102
			"GC_102", "Takie pospólstwo jak wy nie zasługuje na Mirandę #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_102
			"AGC_102", "@GrubaKsiezniczka"
		));
		Rows.Add(new Twitter_poPORow(	// GC_103
			"GC_103", "Jebał pies tłustą Mirandę, Maromba ją rozwali #KosciolMiesniaMiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_103
			"AGC_103", "@Fitnesss_Rzadzi"
		));
		Rows.Add(new Twitter_poPORow(	// GC_104
			"GC_104", "Zdechnij, proszę :)"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_104
			"AGC_104", "@Cien554"
		));
		Rows.Add(new Twitter_poPORow(	// GC_105
			"GC_105", "Panowie, muskuły Maromba są sztuczne. To ŚCIEMA! #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_105
			"AGC_105", "@Zjezyczkiem"
		));
		Rows.Add(new Twitter_poPORow(	// GC_106
			"GC_106", "Ty szalony typie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_106
			"AGC_106", "@Kamerkownia"
		));
		Rows.Add(new Twitter_poPORow(	// GC_107
			"GC_107", "Wyobraźnia jest ważniejsza niż wiedza #MozeNie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_107
			"AGC_107", "@A.E"
		));
		Rows.Add(new Twitter_poPORow(	// GC_108
			"GC_108", "Risa-chan zabiła mojego kuzyna! Zazdro! #SlawnyKrewny"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_108
			"AGC_108", "@CudneShoujo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_109
			"GC_109", "Chcę być jak Miranda! Ona jest boska! #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_109
			"AGC_109", "@ChubGurl90"
		));
		Rows.Add(new Twitter_poPORow(	// GC_110
			"GC_110", "Posrało was! Jak można lubić tłustą świnię - Mirandę #KosciolMiesniaMiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_110
			"AGC_110", "@MarombaFTW"
		));
		Rows.Add(new Twitter_poPORow(	// GC_111
			"GC_111", "D.B. jest 1000x lepszy od Jacka #staryalejary"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_111
			"AGC_111", "@GeorgeMP"
		));
		Rows.Add(new Twitter_poPORow(	// GC_112
			"GC_112", "Oświadczyłbym się Mirandzie #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_112
			"AGC_112", "@Kane85"
		));
		Rows.Add(new Twitter_poPORow(	// GC_113
			"GC_113", "Muzyka Svet to gówno #SvetGowno"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_113
			"AGC_113", "@PhridaO9"
		));
		Rows.Add(new Twitter_poPORow(	// GC_114
			"GC_114", "Codziennie oglądałem \"Dzień dobry D.B.\"! #dobreczasy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_114
			"AGC_114", "@MorrisJJ"
		));
		Rows.Add(new Twitter_poPORow(	// GC_115
			"GC_115", "\"50 twarzy czerwonego\" to NAJLEPSZY kanał. I kropka."
		));
		Rows.Add(new Twitter_poPORow(	// AGC_115
			"AGC_115", "@CelSamobojcy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_116
			"GC_116", "Niech ktoś powstrzyma tego psychola! #StopRisa #Przemocbezsztuki"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_116
			"AGC_116", "@WielkaSuzan"
		));
		Rows.Add(new Twitter_poPORow(	// GC_117
			"GC_117", "Nikt nie dorasta Svet do pięt! #GoSvet"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_117
			"AGC_117", "@AnnaSpust"
		));
		Rows.Add(new Twitter_poPORow(	// GC_118
			"GC_118", "Dong, oddam ci się w każdej chwili :) #DongInMyWomb"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_118
			"AGC_118", "@KochamDonga"
		));
		Rows.Add(new Twitter_poPORow(	// GC_119
			"GC_119", "Dość!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_119
			"AGC_119", "@MrocznyRycerz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_120
			"GC_120", "Jeśli się zgodzisz, to to nie jest morderstwo #GoRisa"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_120
			"AGC_120", "@SadystycznaSlodycz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_121
			"GC_121", "Cześć, przystojniaku! #GoDong #DongWeMnie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_121
			"AGC_121", "@Geraldine"
		));
		Rows.Add(new Twitter_poPORow(	// GC_122
			"GC_122", "Śmierć prowadzi do uznania #GoRisa"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_122
			"AGC_122", "@KrwawaSztuka91"
		));
		Rows.Add(new Twitter_poPORow(	// GC_123
			"GC_123", "Niech ktoś rozwali tego cholernego robota?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_123
			"AGC_123", "@AngielskiKon"
		));
		Rows.Add(new Twitter_poPORow(	// GC_124
			"GC_124", "Lawrence potrafi walczyć, stary"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_124
			"AGC_124", "@Szczekolamacz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_125
			"GC_125", "8 NATURALNYCH ćwiczeń na powiększenie penisa! Sprawdź je już TERAZ!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_125
			"AGC_125", "@OgierD"
		));
		Rows.Add(new Twitter_poPORow(	// GC_126
			"GC_126", "Wolę być tłusta niż wyglądać jak Svet #GoMiranda #SvetGowno"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_126
			"AGC_126", "@Perelka"
		));
		Rows.Add(new Twitter_poPORow(	// GC_127
			"GC_127", "Chcę zobaczyć, jak DONG wszystkich wyrucha #GoDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_127
			"AGC_127", "@ZhaoBing"
		));
		Rows.Add(new Twitter_poPORow(	// GC_128
			"GC_128", "Zawsze jak Dong spogląda w kamerę, to mam orgazm #DongWeMnie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_128
			"AGC_128", "@Soczysta6"
		));
		Rows.Add(new Twitter_poPORow(	// GC_129
			"GC_129", "Jestem hetero, ale dałbym się wyruchać Dongowi #GoDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_129
			"AGC_129", "@Justin438"
		));
		Rows.Add(new Twitter_poPORow(	// GC_130
			"GC_130", "Wolę umrzeć niż wyglądać jak Svet #SvetGowno"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_130
			"AGC_130", "@HoloKrazownik"
		));
		Rows.Add(new Twitter_poPORow(	// GC_131
			"GC_131", "GUTS jest dla dzieci, prawdziwi faceci wolą maszyny rolnicze #StylZobory"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_131
			"AGC_131", "@KukurydzianyRozek72"
		));
		Rows.Add(new Twitter_poPORow(	// GC_132
			"GC_132", "Risa-chan wal satsugai! #satsugai #moe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_132
			"AGC_132", "@Krauser3rd"
		));
		Rows.Add(new Twitter_poPORow(	// GC_133
			"GC_133", "Nudna jak chuj ta walka. Spadam. #Bieda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_133
			"AGC_133", "@UharaLtt867"
		));
		Rows.Add(new Twitter_poPORow(	// GC_134
			"GC_134", "Wow. Tyle przemoc. Krew tak bardzo."
		));
		Rows.Add(new Twitter_poPORow(	// AGC_134
			"AGC_134", "@PiesMafii"
		));
		Rows.Add(new Twitter_poPORow(	// GC_135
			"GC_135", "Ocalmy środowisko! Poparcie dla Jacka! #GoJack"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_135
			"AGC_135", "@VeganskiLord"
		));
		Rows.Add(new Twitter_poPORow(	// GC_136
			"GC_136", "Chcę się zatopić w tych rozkosznych fałdkach #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_136
			"AGC_136", "@LubieBBW"
		));
		Rows.Add(new Twitter_poPORow(	// GC_137
			"GC_137", "Maromba wyruchał Donga pistoletem pokuty #KosciolMiesniaMiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_137
			"AGC_137", "@SilnyJanek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_138
			"GC_138", "Czas na klapsa. BUZIACZKI! #GoDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_138
			"AGC_138", "@RadosnyJarek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_139
			"GC_139", "Jesteś PRIONEM!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_139
			"AGC_139", "@ancap_anon"
		));
		Rows.Add(new Twitter_poPORow(	// GC_140
			"GC_140", "Kiedyś walczyłem w GUTS, ale oberwałem wibratorem w kolano #GoDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_140
			"AGC_140", "@OtHuragan"
		));
		Rows.Add(new Twitter_poPORow(	// GC_141
			"GC_141", "Dong to seksistowski drań, który uprzedmiatawia facetów #RównePrawa #StopDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_141
			"AGC_141", "@PrawyAktywistaM"
		));
		Rows.Add(new Twitter_poPORow(	// GC_142
			"GC_142", "Urwij Dongowi drąga, Risa-chan <: #Krewzjaj #GoRisa #StopDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_142
			"AGC_142", "@MoeKyun83"
		));
		Rows.Add(new Twitter_poPORow(	// GC_143
			"GC_143", "Poznaj 21 legalnych sposobów na zarabianie w sieci!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_143
			"AGC_143", "@DostawaSmieci14"
		));
		Rows.Add(new Twitter_poPORow(	// GC_144
			"GC_144", "Gdyby D.B. walczył, to by ich wszystkich rozjebał #GoDB #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_144
			"AGC_144", "@YenGV"
		));
		Rows.Add(new Twitter_poPORow(	// GC_145
			"GC_145", "Dostanę raka przez ten szoł #StopGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_145
			"AGC_145", "@WalczOludzi"
		));
		Rows.Add(new Twitter_poPORow(	// GC_146
			"GC_146", "Dong jest malutki, Miranda go zgniecie #GoMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_146
			"AGC_146", "@NajlepszyLM"
		));
		Rows.Add(new Twitter_poPORow(	// GC_147
			"GC_147", "Fitness prowadzi do zbawienia #KosciolMiesniaMiesni"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_147
			"AGC_147", "@Puszapy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_148
			"GC_148", "Zobacz 10 niesamowitych rzeczy połkniętych przez węże!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_148
			"AGC_148", "@DostawaSmieci23"
		));
		Rows.Add(new Twitter_poPORow(	// GC_149
			"GC_149", "Wyślij gołe fotki, Jack *-* S2 #GoJack #SexyLumberjack"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_149
			"AGC_149", "@JosieMosy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_150
			"GC_150", "Zahamuj dwych, ile możesz #RIP"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_150
			"AGC_150", "@Wielkolud"
		));
		Rows.Add(new Twitter_poPORow(	// GC_151
			"GC_151", "Hail Hydra"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_151
			"AGC_151", "@CapZdrajca"
		));
		Rows.Add(new Twitter_poPORow(	// GC_152
			"GC_152", "Uczyńmy przemoc wielką ponownie #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_152
			"AGC_152", "@Pomaranczowy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_153
			"GC_153", "Brałeś udział w 100-kącie? Dong brał #respect #celezyciowe #GoDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_153
			"AGC_153", "@Mruczek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_154
			"GC_154", "D.B. na prezydenta w 2068 #GoDB #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_154
			"AGC_154", "@SezzleIDK"
		));
		Rows.Add(new Twitter_poPORow(	// GC_155
			"GC_155", "Wiedzieliście, że Dong i D.B. chodzili razem do klasy? #przyjazn"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_155
			"AGC_155", "@Jackson8"
		));
		Rows.Add(new Twitter_poPORow(	// GC_156
			"GC_156", "Znamy, znamy GUTS #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_156
			"AGC_156", "@RickNieZyje"
		));
		Rows.Add(new Twitter_poPORow(	// GC_157
			"GC_157", "Snape zabija Dumbledora #Tom6 #HP"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_157
			"AGC_157", "@PozneSpoilery"
		));
		Rows.Add(new Twitter_poPORow(	// GC_158
			"GC_158", "Ned Stark umiera #Tom1 #GOT"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_158
			"AGC_158", "@PozneSpoilery"
		));
		Rows.Add(new Twitter_poPORow(	// GC_159
			"GC_159", "Svet wygra bez problemu #GoSvet #GolcePiaskowe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_159
			"AGC_159", "@FannySolo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_160
			"GC_160", "Gdzie ja dałem klucze...? #ZnajdzMojeKlucze"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_160
			"AGC_160", "@ForgGuy"
		));
		Rows.Add(new Twitter_poPORow(	// GC_161
			"GC_161", "Urywam KOŃCZYNY #WstroneGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_161
			"AGC_161", "@ChemWaltz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_162
			"GC_162", "Master of GUTS is pulling his strings! #GoDB"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_162
			"AGC_162", "@Metallik"
		));
		Rows.Add(new Twitter_poPORow(	// GC_163
			"GC_163", "Niech pan im pokaże, sierżancie! #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_163
			"AGC_163", "@AmerykanskaDuma"
		));
		Rows.Add(new Twitter_poPORow(	// GC_164
			"GC_164", "Mój dziadek był w wojsku z Samuelem #duma #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_164
			"AGC_164", "@KevinKobra"
		));
		Rows.Add(new Twitter_poPORow(	// GC_165
			"GC_165", "Wszyscy poddamy się Duchowi Kairu! #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_165
			"AGC_165", "@BialeTsunami"
		));
		Rows.Add(new Twitter_poPORow(	// GC_166
			"GC_166", "Samuel kontra Maromba! Kto wygra? #GUTSVS #Obstawiamy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_166
			"AGC_166", "@VSTV"
		));
		Rows.Add(new Twitter_poPORow(	// GC_167
			"GC_167", "Podczas walki nie zauważył nawet, że ma złamaną nogę #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_167
			"AGC_167", "@RichardCork"
		));
		Rows.Add(new Twitter_poPORow(	// GC_168
			"GC_168", "Niech ktoś zdejmie tego dziada #StopSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_168
			"AGC_168", "@ZwycieskiKsiezyc"
		));
		Rows.Add(new Twitter_poPORow(	// GC_169
			"GC_169", "Co to, kurwa, ma być? Inspektor Gadget? #StopSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_169
			"AGC_169", "@Josiah3"
		));
		Rows.Add(new Twitter_poPORow(	// GC_170
			"GC_170", "Milion ludzi na wojnie - sowiecki szał! #Wojna"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_170
			"AGC_170", "@SputnikToKlamstwo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_171
			"GC_171", "Risa-chaaaan, zabij dla mnie tego starucha! #GoRisa #StopSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_171
			"AGC_171", "@Sasunaru"
		));
		Rows.Add(new Twitter_poPORow(	// GC_172
			"GC_172", "Dong jest spoko, ale Samuel go zniszczy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_172
			"AGC_172", "@Stalingrad"
		));
		Rows.Add(new Twitter_poPORow(	// GC_173
			"GC_173", "Ten klaun nie ma szans z prawdziwym żołnierzem #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_173
			"AGC_173", "@WyjekFelek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_174
			"GC_174", "Chcemy GUTS na MOTORACH!!! #GoGUTS #TCG"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_174
			"AGC_174", "@YamiTristan"
		));
		Rows.Add(new Twitter_poPORow(	// GC_175
			"GC_175", "Graj ostro, ucz się ostro, umrzyj na ostro! #GUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_175
			"AGC_175", "@PotworZliceum"
		));
		Rows.Add(new Twitter_poPORow(	// GC_176
			"GC_176", "1000-stopniowy nóż tnie bronie GUTS. ZOBACZ TERAZ!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_176
			"AGC_176", "@DostawaSmieci23"
		));
		Rows.Add(new Twitter_poPORow(	// GC_177
			"GC_177", "Lubię śpiewać, tańczyć i udawać... #zabawa"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_177
			"AGC_177", "@Zasadzka"
		));
		Rows.Add(new Twitter_poPORow(	// GC_178
			"GC_178", "Podpisz petycję i wprowadźmy pillarmenów do GUTS! #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_178
			"AGC_178", "@NhamuWaifu"
		));
		Rows.Add(new Twitter_poPORow(	// GC_179
			"GC_179", "Moje dzieciaki uwielbiają ten szoł. Dzięki D.B! #GUTSDlaDzieci"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_179
			"AGC_179", "@Milyrodzic"
		));
		Rows.Add(new Twitter_poPORow(	// GC_180
			"GC_180", "Zobacz mój kanał ze świetnymi nagraniami z GUTS! #wyjatkowe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_180
			"AGC_180", "@BrixieBoxo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_181
			"GC_181", "Jeszcze nie osiągnąłem finalnej formy! #transformation #alien"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_181
			"AGC_181", "@Smokarz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_182
			"GC_182", "Ogarnij się #StarzyMistrzowie #SalaSlawy"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_182
			"AGC_182", "@DuzyRysiek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_183
			"GC_183", "Nie piecz ciast z ciastoliny #LeniwyKucharz"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_183
			"AGC_183", "@MetaStefka"
		));
		Rows.Add(new Twitter_poPORow(	// GC_184
			"GC_184", "Nic nie jest wieczne, ale nic nie ginie #jednorodnosc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_184
			"AGC_184", "@KrioTyp"
		));
		Rows.Add(new Twitter_poPORow(	// GC_185
			"GC_185", "Przegrałeś #gra"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_185
			"AGC_185", "@Autoprzypomnienie"
		));
		Rows.Add(new Twitter_poPORow(	// GC_186
			"GC_186", "Chcę modowej bitwy między D.B. i Mirandą! #GwiazdyGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_186
			"AGC_186", "@Brabs28"
		));
		Rows.Add(new Twitter_poPORow(	// GC_187
			"GC_187", "Ma ktoś filmik z gołym Marombą? #SeksiMiesnie"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_187
			"AGC_187", "@Sissy803"
		));
		Rows.Add(new Twitter_poPORow(	// GC_188
			"GC_188", "Obejrzałabym Donga i Jack w akcji. Razem są piękni. #gejowelowe"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_188
			"AGC_188", "@FankaYaoi98"
		));
		Rows.Add(new Twitter_poPORow(	// GC_189
			"GC_189", "Do dupy to, jak D.B. już nie walczy #NiechWracaJudge"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_189
			"AGC_189", "@JonJohnson"
		));
		Rows.Add(new Twitter_poPORow(	// GC_190
			"GC_190", "Odessaj jej tłuszcz, Jack! #GoJack #StopMiranda"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_190
			"AGC_190", "@ChudyPlywak"
		));
		Rows.Add(new Twitter_poPORow(	// GC_191
			"GC_191", "Umierasz chudy, albo żyjesz tak długo, że grubniesz"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_191
			"AGC_191", "@MadraMysz"
		));
		Rows.Add(new Twitter_poPORow(	// GC_192
			"GC_192", "RZEŹNIA w blaviken! #GoSam"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_192
			"AGC_192", "@GeraltRozwala"
		));
		Rows.Add(new Twitter_poPORow(	// GC_193
			"GC_193", "Jeśli jest krew, to może być SZTUKA! #GoRisa"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_193
			"AGC_193", "@CanvasJun"
		));
		Rows.Add(new Twitter_poPORow(	// GC_194
			"GC_194", "SIE GRA, SIE WYGRYWA #GoMaromba"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_194
			"AGC_194", "@Smrodek"
		));
		Rows.Add(new Twitter_poPORow(	// GC_195
			"GC_195", "Krew nigdy mnie nie ruszała #KrwawaKsiezniczka #GoRisa"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_195
			"AGC_195", "@SzkarlatnyOgien"
		));
		Rows.Add(new Twitter_poPORow(	// GC_196
			"GC_196", "Podatki to śmierć, państwo to mafia, a unikanie podatków to samoobrona"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_196
			"AGC_196", "@Anonim"
		));
		Rows.Add(new Twitter_poPORow(	// GC_197
			"GC_197", "Lepiej było, gdy mieszkaliśmy w jaskiniach"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_197
			"AGC_197", "@Anonim"
		));
		Rows.Add(new Twitter_poPORow(	// GC_198
			"GC_198", "To jest SZALEŃSTWO, nie to jest GUTS #GoGUTS #przemoc"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_198
			"AGC_198", "@Greckosc"
		));
		Rows.Add(new Twitter_poPORow(	// GC_199
			"GC_199", "Chwała słońcu! #GobalneOcieplenieOK"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_199
			"AGC_199", "@SpadkobiercaAstory"
		));
		Rows.Add(new Twitter_poPORow(	// GC_200
			"GC_200", "Ten sezon jest ZAJEBISTY #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_200
			"AGC_200", "@Galaretka91"
		));
		Rows.Add(new Twitter_poPORow(	// GC_201
			"GC_201", "Anita jest taka normalna #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_201
			"AGC_201", "@WiceTroj"
		));
		Rows.Add(new Twitter_poPORow(	// GC_202
			"GC_202", "Powiemy jej? #Qwerta #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_202
			"AGC_202", "@U5t4"
		));
		Rows.Add(new Twitter_poPORow(	// GC_203
			"GC_203", "Qwerta jest de best! #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_203
			"AGC_203", "@Pierdolec33"
		));
		Rows.Add(new Twitter_poPORow(	// GC_204
			"GC_204", "Gdzie jest ten nikczemny robot... #Qwerta"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_204
			"AGC_204", "@Scout23"
		));
		Rows.Add(new Twitter_poPORow(	// GC_205
			"GC_205", "Skąd ona bierze krew? #Qwerta"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_205
			"AGC_205", "@SazzleBang"
		));
		Rows.Add(new Twitter_poPORow(	// GC_206
			"GC_206", "Anita wcaaale nie jest podejrzana... #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_206
			"AGC_206", "@MackBeth"
		));
		Rows.Add(new Twitter_poPORow(	// GC_207
			"GC_207", "Załatw ich, QWERTA! Chwała robotom! #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_207
			"AGC_207", "@J1100L"
		));
		Rows.Add(new Twitter_poPORow(	// GC_208
			"GC_208", "WYŁACZ SYSTEM QWERTA!! Po 10 latach to już nie śmieszy #StopAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_208
			"AGC_208", "@T800"
		));
		Rows.Add(new Twitter_poPORow(	// GC_209
			"GC_209", "Skoro Jack rabie drewno, to posieka Qwertę #GoJack #StopAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_209
			"AGC_209", "@AllanJosh"
		));
		Rows.Add(new Twitter_poPORow(	// GC_210
			"GC_210", "Eliminacje do GUTS w tym sezonie były zajebiście śmieszne #GoGUTS"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_210
			"AGC_210", "@Pradahla"
		));
		Rows.Add(new Twitter_poPORow(	// GC_211
			"GC_211", "Niezła de mola ²³ #sciencebitch"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_211
			"AGC_211", "@RickGej"
		));
		Rows.Add(new Twitter_poPORow(	// GC_212
			"GC_212", "Myślałam, że roboty nie mogą walczyć #StopAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_212
			"AGC_212", "@MarieMajo"
		));
		Rows.Add(new Twitter_poPORow(	// GC_213
			"GC_213", "Anita ma osobliwe poczucie stylu. Podoba mi się #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_213
			"AGC_213", "@EterreLire"
		));
		Rows.Add(new Twitter_poPORow(	// GC_214
			"GC_214", "D.B. to skończony dupek #GoDong #StopDB"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_214
			"AGC_214", "@PlomienieUrya"
		));
		Rows.Add(new Twitter_poPORow(	// GC_215
			"GC_215", "Głosuj na ulubioną dziewczynę w GUTS! Svet, Miranda, Risa czy Anita? GŁOSUJ!"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_215
			"AGC_215", "@DostawaSmieci94"
		));
		Rows.Add(new Twitter_poPORow(	// GC_216
			"GC_216", "Głosuj na najbardziej seksownego ogiera w GUTS! Jack, Maromba, Sam, Dong czy D.B.?"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_216
			"AGC_216", "@DostawaSmieci44"
		));
		Rows.Add(new Twitter_poPORow(	// GC_217
			"GC_217", "Cześć. Nazywam się Samara. A przynajmniej tak się nazywałam przed śmiercią. Jeśli nie będziesz współpr..."
		));
		Rows.Add(new Twitter_poPORow(	// AGC_217
			"AGC_217", "@Lancuchowy13"
		));
		Rows.Add(new Twitter_poPORow(	// GC_218
			"GC_218", "Samuel wie, co robić ze złomem #GoSam #StopAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_218
			"AGC_218", "@TomahawkB"
		));
		Rows.Add(new Twitter_poPORow(	// GC_219
			"GC_219", "Dajesz, wcale-nie-podejrzana koleżanko, zabij ich wszystkich! #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_219
			"AGC_219", "@CzarowneGitary"
		));
		Rows.Add(new Twitter_poPORow(	// GC_220
			"GC_220", "Tak, Greg, do ciebie mówię"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_220
			"AGC_220", "@TydzienEwki"
		));
		Rows.Add(new Twitter_poPORow(	// GC_221
			"GC_221", "Dong nie wyrucha metalu #GoAnita #StopDong"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_221
			"AGC_221", "@HejterDonga"
		));
		Rows.Add(new Twitter_poPORow(	// GC_222
			"GC_222", "Dong WYRUCHA nawet metal! #GoDong #StopAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_222
			"AGC_222", "@FanDong"
		));
		Rows.Add(new Twitter_poPORow(	// GC_223
			"GC_223", "Anita zgniecie wszystkich swoją nijakością #GoAnita"
		));
		Rows.Add(new Twitter_poPORow(	// AGC_223
			"AGC_223", "@SasaMir"
		));
		// Index 446. Adding after this line is the only way to extend the table without shifting
		// existing ids. A new enum member and rowNames entry are needed at the end to match.
		Rows.Add(new Twitter_poPORow(	// GC_224
			"GC_224", "Risa-chan, jesteś cudowna! Nie to co ten durny robot #GoRisa #StopAnita"
		));
		// Last row, index 447. Rows.Count is then 448, one more than the largest enum value.
		Rows.Add(new Twitter_poPORow(	// AGC_224
			"AGC_224", "@WolfieChan76"
		));
	}

	/// <summary>
	/// Holds the single instance. The C# runtime runs type initialisation once, even under
	/// concurrent first access, so the constructor above cannot run twice.
	/// </summary>
	private class NestedTwitter_poPO
	{
		/// <summary>
		/// An explicit static constructor stops the type from being marked beforefieldinit. The
		/// instance is then built on first use of NestedTwitter_poPO, not at some earlier time the
		/// runtime picks. So the 448 rows are built only when Instance is first read.
		/// </summary>
		static NestedTwitter_poPO () {}
		/// <summary>
		/// Readonly, so the reference cannot be replaced after initialisation. The Rows list inside
		/// it can still be changed.
		/// </summary>
		internal static readonly Twitter_poPO instance = new Twitter_poPO();
	}
	
	/// <summary>
	/// The global access point. The first read builds the table and later reads return the same
	/// object.
	/// </summary>
	public static Twitter_poPO Instance
	{
		// Reading this field is what triggers the nested type's one-time initialisation.
		get {return NestedTwitter_poPO.instance;}
	}
}

}
