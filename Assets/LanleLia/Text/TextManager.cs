using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using LanleLia.Save;

namespace LanleLia.Text {
	public class TextManager  {
		
		private static TextManager instance;  
		private Dictionary<string,string> textTable;
		private Hashtable languageSupported;  
		private string _currLang;  
		
		public string currLang {
			get { return _currLang; }
			set {
				_currLang = value;
				SaveMap.SetString("currLang", value);
			}
		}

		private static TextManager Instance{  
			get{  
				if(instance==null){  
					instance = new TextManager();  
				}  
				return instance;  
			}  
		}  

		/// <summary>
		/// method to enstablish the static pattern and the singleton
		/// </summary>
		/// <returns>TextManager instance</returns>
		public static TextManager GetInstance(){  
			return Instance;  
		}

		private TextManager() {
			textTable = new Dictionary<string,string>();
			languageSupported = new Hashtable();
			LoadLanguage();
			FindFirstLanguage();
		}
		
		/// <summary>
		/// method to obtain the translation of the word or phrase
		/// </summary>
		/// <returns>
		/// the translation of the word or phrase in key
		/// </returns>
		/// <param name='key'>
		/// the string we want to translate
		/// </param>
		public string GetText(string key) {
			if(string.IsNullOrEmpty(currLang)) {
				FindFirstLanguage ();
			}
			string ret = string.Empty;
			try {
				ret = textTable[currLang + "_" + key];
			}
			catch (Exception ) {
				#if UNITY_EDITOR
				Debug.LogError("Key not found in current language:" + currLang + "_" + key);
				#endif
			}
			if (ret != string.Empty)
				return ret;
			else { 
				#if UNITY_EDITOR
				Debug.LogError("Error GetText");
				#endif
				return "!notfound!";
			}
		}
		
		/// <summary>
		/// method to obtain the translation of the word or phrase
		/// </summary>
		/// <returns>
		/// the translation of the word or phrase in key, in the country where the file is localized
		/// </returns>
		/// <param name='key'>
		/// the string we want to translate
		/// </param>
		/// <param name='lang'>
		/// the reference for the localization file
		/// </param>
		public string GetText(string key, string lang) {
			
			string ret;
			if(textTable.TryGetValue(lang + "_" + key, out ret) && ret != null)
				return ret;
			else {
				#if UNITY_EDITOR
				Debug.LogError("Error GetText+lang, "+lang+", " +key);
				#endif
				return "!notfound!";
			}
			
		}
		
		/// <summary>
		/// method to find first language for current installation
		/// </summary>
		public void FindFirstLanguage() {
			bool found = false;
			
			//we find the sys lang
			if (Application.systemLanguage != SystemLanguage.Unknown) {
				//code if we have a localization file for the sys lang
				foreach(string k in languageSupported.Keys) {
					if(Application.systemLanguage == ((infoLang)languageSupported[k]).unityVar) {
						_currLang = k;
						found = true;
					}
				}
				//else we don't have a file for the sys lang and currLang became English
			}
			else {
				//if Application.systemLanguage not have a valid code
				#if UNITY_EDITOR
				Debug.LogError("Don't find a valid sys language");
				#endif
			}

			if(!found)
				_currLang = "en";
		}
		
		/// <summary>
		/// finds the language for the current installation, or if this installation just exists, finds the system language
		/// </summary>
		public void FindLanguage() {
			bool found = false;

			//we first find inside the saved data
			if (SaveMap.GetString("currLang") != null && !SaveMap.GetString("currLang").Equals(string.Empty)){ 
				found = true;
				currLang = SaveMap.GetString("currLang");
			}
			//else we find the sys lang
			else if (Application.systemLanguage != SystemLanguage.Unknown) {
				//code if we have a localization file for the sys lang
				foreach(string k in languageSupported.Keys) {
					if(Application.systemLanguage == ((infoLang)languageSupported[k]).unityVar) {
						currLang = k;
						found = true;
					}
				}
				//else we don't have a file for the sys lang and currLang became English
			}
			else {
				//if Application.systemLanguage not have a valid code
				#if UNITY_EDITOR
				Debug.LogError("Don't find a valid sys language");
				#endif
			}
			if(!found)
				currLang = "en";
		}
		
		/// <summary>
		/// it gets the supported languages, returning the displayWords (English, Français, etc..)
		/// </summary>
		/// <returns>The supported languages.</returns>
		public string[] GetSupportedLanguages() {
			string[] langDisplayWords = new string[languageSupported.Keys.Count];
			
			int cont = 0;
			foreach(string k in languageSupported.Keys) {
                langDisplayWords[cont++] = ((infoLang)languageSupported[k]).displayWord;
			}
			
			return langDisplayWords;
		}
		
		public int GetCurrentLanguageIndex() {
			int cont = 0;
			int index = 0;
			foreach(string k in languageSupported.Keys) {
				if(k.Equals(currLang))
					index = cont;
				cont++;
			}
			return index;
		}
		
		public void setLanguageByDisplayWord(string dw) {
			foreach(string k in languageSupported.Keys) {
                if(((infoLang)languageSupported[k]).displayWord.Equals(dw)) {
					currLang = k;
				}
			}
		}

		public bool needSpecialFont(string dw) {
			return dw == "Русский";
		}

		public bool needSpecialFont() {
			return currLang == "ru";
		}
		
		private void LoadLanguage() { 

			languageSupported.Add("en", new infoLang("English", SystemLanguage.English));
			languageSupported.Add("it", new infoLang("Italiano", SystemLanguage.Italian));
			languageSupported.Add("fr", new infoLang("Français", SystemLanguage.French));
			languageSupported.Add("sp", new infoLang("Español", SystemLanguage.Spanish));
			languageSupported.Add("ge", new infoLang("Deutsch", SystemLanguage.German));
			languageSupported.Add("ru", new infoLang("Русский", SystemLanguage.Russian));

			textTable.Add("en_ENDING_A1", "Olga's baby—a girl, indeed—was born in Viareggio in October 1978. While raising little Aurelia with Lella's help, Olga went back to school. She later found work as a representative for a steelworkers' union.");
			textTable.Add("it_ENDING_A1", "Nell'ottobre del 1978, Olga partorì. A Viareggio. Era femmina. Mentre cresceva Aurelia con l'aiuto di Lella, Olga riprese gli studi e trovò quindi lavoro in un sindacato metalmeccanici.");
			textTable.Add("fr_ENDING_A1", "Olga donna naissance à la petite Aurelia en octobre 1978, à Viareggio. Tout en prenant soin de sa fille avec l’aide de Lella, elle reprit ses études et trouva un poste au sein d’un syndicat de métallurgie.");
			textTable.Add("sp_ENDING_A1", "En octubre de 1978, Olga dio a luz. En Viareggio. Fue una niña. Mientras criaba a la pequeña Aurelia con ayuda de Lella, Olga retomó los estudios. Encontró trabajo en un sindicato siderúrgico.");
			textTable.Add("ge_ENDING_A1", "Olgas Baby - ein Mädchen - wurde im Oktober 1978 in Viareggio geboren. Während sie mit Lellas Hilfe die kleine Aurelia großzog, besuchte Olga wieder die Schule. Später fand sie Arbeit als Repräsentantin einer Stahlarbeitergewerkschaft.");
			textTable.Add("ru_ENDING_A1", "Ольга родила девочку в Виареджио в октябре 1978 года. Она вернулась в школу, а Лелла помогала растить маленькую Аврелию. Позже она нашла работу представителя в сталелитейном профсоюзе.");

			textTable.Add("en_ENDING_A2", "After living with Olga for six years, Lella left Viareggio and moved to Milan, eventually becoming a well-regarded car designer. She never saw her kidnapper again—and she never became an F1 driver, either. But Aurelia's 14-year-old daughter, Maria Grazia, is becoming quite the kart racer.");
			textTable.Add("it_ENDING_A2", "Dopo 6 anni di convivenza, Lella lasciò Viareggio per Milano, dove diventò un'apprezzata car designer. Non reincontrò mai il suo rapitore, né divenne mai pilota di F1. Ma Maria Grazia, la figlia oggi 14enne di Aurelia, è già una giovane promessa dei kart.");
			textTable.Add("fr_ENDING_A2", "Après avoir vécu 6 ans ensemble, Lella quitta Viareggio pour Milan, où elle perça comme designer automobile. Elle ne rencontra plus jamais son ravisseur et ne devint jamais pilote de F1. Mais qu’importe, Maria Grazia, la fille d’Aurelia, aujourd’hui âgée de 14, est une jeune prodige du kart.");
			textTable.Add("sp_ENDING_A2", "Tras vivir seis años con Olga, Lella dejó Viareggio y se trasladó a Milán, en donde se convirtió en una exitosa diseñadora de coches. Nunca encontró a su secuestrador, ni se volvió piloto de Fórmula 1. Pero Maria Grazia, la hija de Aurelia de catorce, es ya una joven promesa en las carreras de kart.");
			textTable.Add("ge_ENDING_A2", "Nachdem sie 6 Jahre mit Olga lebte, verließ Lella Viareggio und zog nach Milan, wo sie schließlich eine bekannte Autodesignerin wurde. Sie sah ihren Entführer nicht wieder - und sie wurde auch nie Formel-1 Fahrerin. Aber Aurelias 14-jährige Tochter, Maria Grazia, ist eine ziemlich gute Kartfahrerin.");
			textTable.Add("ru_ENDING_A2", "После шести лет жизни с Ольгой Лелла покинула Виареджио и переехала в Милан, где в итоге стала известным дизайнером машин. Она никогда больше не видела своего похитителя, и не стала пилотом Формулы 1. Но ее 14-ти летняя дочь Мария-Грация преуспевает в картинге.");

			textTable.Add("en_ENDING_B1", "It took five slaps in the face for Lella to convince Olga's brother to get back on the road, but she pulled it off. When they returned to Rome after a trip to a backdoor abortion clinic in Florence, Olga was a changed woman. Her family—including her brother—was a changed family, too. For the better.");
			textTable.Add("it_ENDING_B1", "Ci vollero cinque schiaffi di Lella in faccia al fratello di Olga per ripartire. Quando rientrarono a Roma, dopo aver fatto tappa in una clinica fiorentina per aborti clandestini, Olga era una donna diversa. Ma anche la sua famiglia, compreso suo fratello, era cambiata. In meglio.");
			textTable.Add("fr_ENDING_B1", "Il fallut que Lella donne cinq claques au frère d’Olga pour repartir. De retour à Rome et après son passage dans une clinique d’avortements clandestins à Florence, Olga était une autre femme. Sa famille avait changé, tout comme son frère. En mieux.");
			textTable.Add("sp_ENDING_B1", "Hizo falta que Lella le diera cinco bofetadas en la cara al hermano de Olga para que volvieran a la carretera. Al volvieron a Roma, tras hacer una parada en una clínica abortiva clandestina de Florencia, Olga era una mujer diferente. También su familia, hermano incluído, había cambiado. Para mejor.");
			textTable.Add("ge_ENDING_B1", "Lella brauchte nur 5 Backpfeifen, um Olgas Bruder davon zu überzeugen, sie weiterfahren zu lassen. Als sie nach einem Ausflug in eine Abtreibungsklinik in Florenz nach Rom zurückkehrten, war Olga eine andere Frau. Ihre Familie - und auch ihr Bruder - hatten sich ebenfalls verändert. Zum Besseren.");
			textTable.Add("ru_ENDING_B1", "Чтобы заставить брата Ольги вернуться на дорогу, Лелле пришлось ударить его по лицу пять раз, но она убедила молодого человека. Ольга сильно изменилась после того, как они вернулись из нелегального абортария во Флоренции. Ее семья, в том числе и брат, тоже изменилась. В лучшую сторону. ");

			textTable.Add("en_ENDING_B2", "As it turned out, Lella was the one who got married the Italian way. Back in Rome, her relationship with a wealthy friend of the family lasted until 1991, when Olga picked her up in a 400 horsepower sports car bound for France. They still like to dance.");
			textTable.Add("it_ENDING_B2", "A Roma, chi finì per avere un matrimonio all'italiana fu Lella. La sua relazione con un facoltoso amico di famiglia terminò nel 1991, quando Olga passò a prenderla con una coupé da 400 cavalli, diretta in Francia. Dove, ancora oggi, escono insieme a ballare.");
			textTable.Add("fr_ENDING_B2", "De retour à Rome et contre toute attente, Lella est celle qui a eu un mariage à l’italienne. Sa relation avec un riche ami de famille prit fin en 1991, quand Olga passa la prendre au volant d’un coupé à 400 chevaux, direction la France, où, aujourd’hui encore, elles aiment aller danser.");
			textTable.Add("sp_ENDING_B2", "En Roma, quien acabó teniendo un matrimonio a la italiana fue Lella. Su relación con un amigo rico de la familia acabó en 1991, cuando Olga pasó a buscarla con un cupé de 400 caballos con rumbo a Francia. Allí aún hoy siguen saliendo a bailar.");
			textTable.Add("ge_ENDING_B2", "Überraschenderweise war Lella diejenige, die auf italienische Art und Weise heiratete. Zurück in Rom dauerte ihre Beziehung mit einem reichen Freund der Familie bis 1991, als Olga sie in einem Sportwagen abholte, um nach Frankreich zu fahren. Sie tanzen immer noch gerne.");
			textTable.Add("ru_ENDING_B2", "В конце концов именно Лелла сыграла итальянскую свадьбу. Она жила в Риме с богатым другом ее семьи до 1991 года, когда Ольга приехала за ней на спорткаре в 400 лошадей, и они уехали во Францию. Они до сих пор любят танцевать. ");

			textTable.Add("en_ENDING_C1", "Valerio's arrest led to the discovery and dissolution of his small Tuscan neofascist militant group. It did not, however, prevent the death of more than 150 people in a series of right-wing terrorist attacks in Italy from the late 1960s to early 1980s.");
			textTable.Add("it_ENDING_C1", "L'arresto di Valerio bastò a scoprire e a smantellare il piccolo gruppo armato neofascista toscano di cui faceva parte. Non bastò invece a prevenire la morte di oltre 150 persone in attentati ascrivibili alla destra estrema commessi in Italia tra la fine degli anni '60 e i primi '80.");
			textTable.Add("fr_ENDING_C1", "L’arrestation de Valerio permit de démanteler le petit groupe armé néo-fasciste toscan dont il faisait partie mais n’aura pas suffi à empêcher la mort de plus de 150 personnes, tuées en Italie, lors d’attentats commis par l’extrême droite entre la fin des années 60 et le début des années 80.");
			textTable.Add("sp_ENDING_C1", "El arresto de Valerio provocó el descubrimiento y disolución del pequeño grupo armado toscano neofascista al que pertenecía. Pero sin embargo no bastó para prevenir la muerte de más de 150 personas en atentados de extrema derecha cometidos en Italia entre finales de los ´60 e inicios de los ´80.");
			textTable.Add("ge_ENDING_C1", "Valerios Verhaftung führte zur Entdeckung und Zerschlagung seiner kleinen toskanischen Neofaschistengruppe. Sie konnte allerdings nicht den Tod von mehr als 150 Menschen in einer Reihe terroristischer Anschläge, die in Italien von den späten 60ern bis in die frühen 80er stattfanden, verhindern.");
			textTable.Add("ru_ENDING_C1", "Арест Валерио вывел полицию на его маленькую неофашистскую группу в Тоскане. К сожалению, ее уничтожение не смогло предотвратить смерть более чем 150 человек в череде террористических атак крайне правого толка, захвативших Италию в 1960-1980 годах.");

			textTable.Add("en_ENDING_C2", "Once back in Rome, Olga received repeated death threats in retaliation for Valerio's arrest. When asked how she coped, she named two things: the support of the local Communist Party she managed until 1991, and the artichokes her friend Lella has cooked for her every Sunday since 1978.");
			textTable.Add("it_ENDING_C2", "Tornata a Roma, Olga ricevette ripetute minacce di morte in relazione all'arresto di Valerio. Quando le si chiede come imparò a farci i conti, Olga cita due cose: il supporto della sezione locale del PCI - da lei diretta fino al 1991 - e i carciofi che Lella le cucina ogni domenica, dal 1978 a oggi.");
			textTable.Add("fr_ENDING_C2", "De retour à Rome, Olga reçut de nombreuses menaces de mort liées à l’arrestation de Valerio. Quand on lui demande comment elle a pu tenir le coup, elle répond que c’est grâce au soutien de la section locale du PCI - qu’elle a dirigé jusqu’en 1991- et aux artichauts que Lella lui cuisine depuis 78.");
			textTable.Add("sp_ENDING_C2", "Al volver a Roma, Olga recibió numerosas amenazas de muerte relacionadas con el arresto de Valerio. Cuando se le preguntó como logró sobrellevarlo Olga citó dos cosas: el apoyo del Partido Comunista local que dirigió hasta 1991, y las alcachofas que Lella le cocina todos los domingos desde 1978.");
			textTable.Add("ge_ENDING_C2", "Als sie nach Rom zurückkehrte, erhielt Olga wiederholt Morddrohungen für Valerios Verhaftung. Als sie gefragt wurde, wie sie damit umgeht, nannte sie zwei Dinge: die Unterstützung der örtlichen kommunistischen Partei und die Artischocken, die Lella jeden Sonntag seit 1978 für sie kocht.");
			textTable.Add("ru_ENDING_C2", "Из-за ареста Валерио, в Риме Ольга стала жертвой постоянных смертельных угроз. Когда ее спрашивали, как она пережила это кошмар, она благодарила местное отделение Коммунистической партии, в котором проработала до 1991 года, и ее подругу Леллу, готовящую ей артишоки каждое воскресенье с 1978 года.");

			textTable.Add("en_ENDING_D1", "Neofascist terrorist Valerio made himself scarce, fleeing to Tokyo some time between 1981 and 1983. Despite evidence tying him to some of the most devastating domestic bombings in Italian history, he lives as a free Japanese citizen and a successful merchandiser hocking the slogan \"Made in Italy.\"");
			textTable.Add("it_ENDING_D1", "Valerio, terrorista neofascista, riuscì a fuggire a Tokyo nel corso degli anni '80. Nonostante le condanne ricevute per il suo coinvolgimento in alcune delle stragi più cruenti della storia d'Italia, è oggi un libero cittadino giapponese e un imprenditore di successo nel \"Made in Italy\".");
			textTable.Add("fr_ENDING_D1", "Terroriste néo-fasciste, Valerio s’enfuit à Tokyo au cours des années 80. Malgré les condamnations reçues pour son implication dans certains des attentas les plus sanglants de l’histoire d’Italie, Valerio est aujourd’hui un citoyen japonais et un brillant entrepreneur dans le « Made in Italy ».");
			textTable.Add("sp_ENDING_D1", "El terrorista neofascista Valerio consiguió escapar a Tokio en el curso de los años ochenta. A pesar de las condenas que le vinculan con algunos de los atentados más sangrientos de la historia italiana, es hoy un ciudadano japonés libre y un exitoso empresario del \"Made in Italy\".");
			textTable.Add("ge_ENDING_D1", "Der neofaschistische Terrorist Valerio machte sich von dannen und floh nach Tokio. Trotz Beweisen, die ihn mit den schlimmsten Bombenanschlägen in der Geschichte Italiens in Verbindung bringen, lebt er als erfolgreicher Geschäftsmann, der mit Waren \"Made in Italy\" sein Geld verdient.");
			textTable.Add("ru_ENDING_D1", "Неофашист Валерио отошел от дел и улетел в Токио где-то в 1981-1983 годах. Несмотря на множество улик указывающих на его участие в самых больших терактах в итальянской истории, он спокойно живет в Японии как свободный гражданин и успешный бизнесмен, продавая товары под брендом \"Сделано в Италии\".");

			textTable.Add("en_ENDING_D2", "Lella stayed out of sight as Cecchini's scoop hit the news, seeing the sights of Europe before eventually heading home by train. On August 2nd, 1980, a neofascist bomb exploded in Bologna Station, killing 85. Olga has cried herself to sleep every night since she saw Lella's name on the list.");
			textTable.Add("it_ENDING_D2", "Quando uscì lo scoop, Lella era già sparita. Aveva scelto di girare l'Europa di squat in squat, finché prese un treno per tornare. Il 2 agosto 1980, una bomba neofascista esplose nella Stazione di Bologna, uccidendo 85 persone. Olga piange ogni notte da quando lesse il nome di Lella su quella lista.");
			textTable.Add("fr_ENDING_D2", "Quand le scoop éclata, Lella avait déjà disparu. Elle voyageait en Europe de squat en squat, jusqu’à ce qu’elle prenne un train pour rentrer. Le 2 août 1980, les néo-fascistes firent exploser la gare de Bologne, tuant 85 personnes. Olga pleura chaque nuit après avoir lu le nom de Lella sur la liste.");
			textTable.Add("sp_ENDING_D2", "Cuando se publicó la exclusiva, Lella ya había desaparecido para dar la vuelta a Europa por casas okupas hasta tomar el tren de vuelta. El 2 de agosto de 1980 una bomba fascista mató a 85 personas en la estación de Bolonia. Olga llora cada noche desde que leyó el nombre de Lella en esa lista.");
			textTable.Add("ge_ENDING_D2", "Lella hielt sich dem Rampenlicht fern und reiste durch Europa, bevor sie letztendlich mit dem Zug nach Hause fuhr. Am 2.8.1980 explodierte eine Bombe im Bahnhof von Bologna und tötete 85 Menschen. Olga weint sich jede Nacht in den Schlaf, seit sie Lellas Namen auf der Liste der Opfer entdeckt hat.");
			textTable.Add("ru_ENDING_D2", "Леллы не было в стране, когда скандал с Чеччини просочился в СМИ. Она колесила по Европе и возврашалась домой поездом. 2 августа 1980 года, неофашисты взорвали бомбу на станции в Болонье, убив 85 человек. С тех пор как Ольга увидела ее имя в списках погибших, она до беспамятства плачет по ночам.");

			textTable.Add("en_ENDING_E1", "With nowhere else to go, Lella stayed in Viareggio. Looking for freedom, she found heroin instead. She continued that search through the 1980s, through her repeated attempts to escape the drug rehabilitation programs in which her family desperately enrolled her.");
			textTable.Add("it_ENDING_E1", "Non sapendo dove altro andare, Lella restò a Viareggio. La prima cosa che le sembrò simile alla libertà che stava cercando, fu l'eroina. La seconda, le ripetute fughe dalle comunità di recupero in cui la sua famiglia cercò disperatamente di rinchiuderla per tutti gli anni '80.");
			textTable.Add("fr_ENDING_E1", "Ne sachant pas où aller, Lella resta à Viareggio. La première chose qui se rapprocha le plus de la liberté qu’elle recherchait fut l’héroïne. La seconde, les diverses fugues des centres de réhabilitation où sa famille essayait, désespérément, de l’enfermer tout au long des années 80.");
			textTable.Add("sp_ENDING_E1", "Sin ningún sitio a donde ir, Lella se quedó en Viareggio. La cosa más parecida que encontró a la libertad que estaba buscando fue la heroína.La segunda fueron las repetidas fugas de los programas de rehabilitación en los que su familia intentó desesperadamente inscribirla durante todos los años `80.");
			textTable.Add("ge_ENDING_E1", "Da sie sonst kein Ziel hatte, blieb Lella in Viareggio. Ihre Suche nach Freiheit führte sie zu Heroin. Sie setzte diese Suche in den Achtziger Jahren fort, indem sie immer wieder aus den Entzugskliniken, in denen ihre verzweifelte Familie sie untergebracht hatte, zu entkommen versuchte.");
			textTable.Add("ru_ENDING_E1", "Лелла так и осталась в Виареджио. В поисках свободы, она нашла героин. Ее поиск продолжался все 80-е годы, пока она пыталась сбежать из наркотических лечебниц, куда ее отчаянно упекали родственники.  ");

			textTable.Add("en_ENDING_E2", "Ultimately, Lella found peace in Angelo's stories of fortune and glory. After his release from prison, Lella became his constant listener—especially as she assisted the ailing racer in his final days. His stories are a comfort and an asset in her new role as a social worker.");
			textTable.Add("it_ENDING_E2", "Ma ne trovò una terza: le storie di Angelo sui suoi giorni di gloria da pilota. Quando uscì di galera nel 1990, Lella se le fece raccontare tutte, mentre si prendeva cura di lui durante la malattia. Oggi che Lella fa l'assistente sociale, raccontare queste storie è ancora la sua cosa preferita.");
			textTable.Add("fr_ENDING_E2", "Mais elle trouva autre chose : les histoires d’Angelo à ses heures de gloire de pilote. Quand il sortit de prison en 1990, Lella lui demanda de les lui conter, tout en prenant soin de lui pendant sa maladie. Elle est aujourd’hui assistante sociale et adore toujours autant raconter ces histoires.");
			textTable.Add("sp_ENDING_E2", "Pero encontró una tercera: las historias de Angelo de sus días de gloria como piloto. Cuando salió de la cárcel en 1990, Lella le hizo contárselas una a una mientras le cuidó durante sus últimos días. Ahora que Lella trabaja como asistente social, contar estas historias aún la reconforta.");
			textTable.Add("ge_ENDING_E2", "Nachdem er aus dem Gefängnis entlassen worden war, wurde Lella zu Angelos konstanten Zuhörer - vor allem, als sie dem kranken Rennfahrer in seinen letzten Tagen beistand. Seine Geschichten sind Trost und Hilfe zugleich in ihrer neuen Rolle als Sozialarbeiterin.");
			textTable.Add("ru_ENDING_E2", "В конечном счете Лелла нашла успокоение в рассказах Анжело о былых временах. Она не покидала старого гонщика, после того, как тот вышел из тюрьмы - особенно в его последние дни. Его истории дали ей пищу для ума и помогли найти себя как социального работника. ");

			textTable.Add("en_ENDING_F1", "Angelo settled Lella's past, and his own, the best way he knew. Lella had never seen Gecko's face unmasked, but it's just as well—she'd hardly have recognized it anyway, after Gorilla broke his nose and teeth during a reunion in a Ventimiglia bar.");
			textTable.Add("it_ENDING_F1", "Angelo fece i conti a modo suo con il passato - il suo, e quello di Lella. Il Geco, lei, non l'aveva mai visto in faccia, ma avrebbe comunque fatto fatica a riconoscere in lui uno dei suoi rapitori dopo che il Gorilla gli spaccò naso e denti durante la rimpatriata in un bar di Ventimiglia.");
			textTable.Add("fr_ENDING_F1", "Angelo fit la paix avec son passé, le sien et celui de Lella. Elle n’avait jamais vu le visage du Gecko et de toute façon, il lui aurait été difficile de le reconnaître après que le Gorille lui ait éclaté le nez et les dents au cours de retrouvailles dans un bar à Vintimille.");
			textTable.Add("sp_ENDING_F1", "Angelo saldó a su manera sus cuentas, y las de Lella, con el pasado. Ella no había visto nunca la cara del Geco, y de todos modos difícilmente le habría reconocido después de que Gorilla le rompiera la nariz y los dientes en una reunión en un bar de Ventimiglia.");
			textTable.Add("ge_ENDING_F1", "Angelo rechnete mit Lellas und seiner eigenen Vergangenheit auf die einzige Weise, die er kannte, ab. Lella hatte nie gesehen, wie Gecko unter seiner Maske aussah. Sie hätte ihn auch nicht mehr erkannt, nachdem Gorilla ihm bei einem Wiedersehen in Ventimiglia die Nase brach und die Zähne ausschlug.");
			textTable.Add("ru_ENDING_F1", "Анжело разобрался с прошлым Леллы так, как умел. Лелла никогда не видела лица Гекко без маски - да и она вряд ли бы узнала его, после того как Горилла сломал ему нос и выбил пару зубов при их встрече в одном из баров Вентимильи. ");

			textTable.Add("en_ENDING_F2", "What was Angelo's last bank robbery was only the first for Lella. She joined a French urban guerrilla organization as a driver for their proletarian expropriation missions. Arrested in 1987, she served 17 years in prison before opening a small bar by the Ligurian Sea: \"The Gorilla.\"");
			textTable.Add("it_ENDING_F2", "Quella che fu l'ultima rapina per Angelo fu la prima di una lunga serie per Lella; entrò in un gruppo di guerriglieri urbani francesi in qualità di pilota per le loro azioni di esproprio proletario. Arrestata nel 1987, uscì di prigione 17 anni dopo e aprì un baretto sul Mar Ligure, \"Il Gorilla\".");
			textTable.Add("fr_ENDING_F2", "Le dernier braquage d’Angelo marqua le premier de la longue liste de Lella. Elle entra dans un groupe de guérilleros français comme pilote, pour leurs actions d’expropriation prolétarienne. Arrêtée en 1987, elle sortit après 17 ans de prison et ouvrit un bar sur la côte ligure : « Le Gorille ».");
			textTable.Add("sp_ENDING_F2", "El último atraco de Angelo fue solo el primero de una larga lista para Lella; entró en un grupo de guerrilleros urbanos franceses como piloto para sus misiones de expropiación proletarias. Arrestada en 1987, salió de la cárcel 17 años después y abrió un bar el la costa de Liguria, \"Il Gorilla\".");
			textTable.Add("ge_ENDING_F2", "Angelos letzter Bankraub war nur der Anfang für Lella. Sie trat einer französischen Guerrilla-Gruppe als Fahrer für deren proletarische Enteignungsmissionen bei. Nachdem sie 1987 verhaftet wurde, saß sie 17 Jahre im Gefängnis, bevor sie eine kleine Bar am Ligurischen Meer eröffnete: \"Der Gorilla.\"");
			textTable.Add("ru_ENDING_F2", "Это ограбление банка было последним для Анжело, первым для Леллы. После она присоединилась к французской боевой группировке, где работала водителем. Ее арестовали в 1987 году, и она провела 17 лет в тюрьме. После она открыла маленький бар у Лигурийского моря под названием \"Горилла\".");

			textTable.Add("en_ENDING_G1", "Lella and Angelo's team didn't win the Monte Carlo Rally, but they managed to pick up a few prizes in some local rallies over the next few years. Of course, as Gorilla always said, his greatest trophy was his friendship with the young woman he never stopped calling \"sweetie.\"");
			textTable.Add("it_ENDING_G1", "Il team di Lella e Angelo non vinse quel Rally di Montecarlo, ma negli anni seguenti riuscì comunque a prendere il via in svariate gare locali. Ne vinse anche un paio ma, come diceva il Gorilla, il trofeo più bello era la sua amicizia con quella giovane donna che non smise mai di chiamare \"tesoro\".");
			textTable.Add("fr_ENDING_G1", "L’équipe de Lella et Angelo ne remporta pas le Rallye de Monte-Carlo, mais brilla lors de plusieurs compétitions locales les années qui suivirent. Elle en gagna quelques unes, mais comme disait le Gorille, le plus beau trophée était son amitié avec cette jeune femme qu’il appelait « trésor ».");
			textTable.Add("sp_ENDING_G1", "El equipo formado por Lella y Angelo no ganó el Rally de Montecarlo pero si lograron ganar algunos premios en competiciones locales durante los siguientes años. Por supuesto, como decía Gorilla, su mejor trofeo era su amistad con la joven a la que nunca dejó de llamar \"cielo\".");
			textTable.Add("ge_ENDING_G1", "Lella und Angelos Team haben die Monte Carlo Rallye nicht gewonnen, aber in den nächsten Jahren gelang es ihnen, etliche Preise bei anderen Rallyes abzustauben. Gorillas größte Trophäe war jedoch seine Freundschaft mit der jungen Frau, die er natürlich nie aufhörte, \"Süße\" zu nennen.");
			textTable.Add("ru_ENDING_G1", "Лелла с Анжело не выиграли Ралли Монте-Карло, но получили несколько призов в местных соревнованиях. Сам же Горилла всегда говорил, что его главным призом была дружба с молодой девушкой, которую он не переставал называть \"милочка\".  ");

			textTable.Add("en_ENDING_G2", "And Lella never stopped Angelo dirty looks when she heard him say it, even long after her retirement from racing. It's the same look she gives youngsters who call her \"grandma\" at the starting line of illicit street races on the Via Aurelia—before she leaves them in the dust.");
			textTable.Add("it_ENDING_G2", "Nemmeno Lella, dopo essersi ritirata dalle corse, smise mai di lanciare occhiatacce ad Angelo quando la chiamava così. Sono le stesse che lancia ancora oggi ai ragazzini che la chiamano \"nonna\" al via delle corse illegali a cui partecipa sulla Via Aurelia, prima di fargli mangiare la polvere.");
			textTable.Add("fr_ENDING_G2", "Après s’être retirée, Lella continua de lancer des regards noirs à Angelo quand il l’appelait ainsi. Les mêmes qu’elle lance encore aujourd’hui aux gamins qui l’appellent « grand-mère », lors des courses illégales auxquelles elle participe sur la Via Aurelia, avant de leur faire mordre la poussière.");
			textTable.Add("sp_ENDING_G2", "Tampoco Lella, aún mucho después de retirarse de las carreras, dejó nunca de mirar mal a Angelo cuando la llamaba así. Es la misma mirada que dedica a los jovencitos que la llaman \"abuela\" en la salida de las carerras ilegales en Via Aurelia en las que participa, antes de hacerles morder el polvo.");
			textTable.Add("ge_ENDING_G2", "Lella hörte nie auf, ihm böse Blicke zuzuwerfen, auch noch lange Zeit, nachdem sie mit dem Rennfahren aufgehört hatte. Es ist der gleiche Blick, den sie Jugendlichen zuwirft, die sie \"Oma\" an der Startlinie illegaler Straßenrennen auf der Via Aurelia nennen - bevor sie sie weit hinter sich lässt.");
			textTable.Add("ru_ENDING_G2", "Лелла всегда позволяла Анжело пожирать ее взглядом, когда тот называл ее так, даже после того, как тот ушел из гонок. Она так же смотрела на молодежь, каждый раз называющую ее \"бабуля\" перед началом нелегального заезда по Аврелиевой дороге. А после оставляла их в клубах пыли из-под колес. ");

			textTable.Add("en_ENDING_H1", "The staredown between Lella and Gecko lasted mere seconds before police arrived, tipped off by Edoardo. As the days went by, Lella's rage transformed into a new sensation: freedom. Decades later, she was able to thank Edoardo when she visited him at that same nursing home along the Via Aurelia.");
			textTable.Add("it_ENDING_H1", "L'incontro tra Lella e il Geco durò pochi secondi: allertata da Edoardo, la polizia sopraggiunse ad arrestarlo. Col tempo, la rabbia di Lella si trasformò in una nuova strana sensazione: la libertà. E di questo ringraziò Edoardo quando, nel 2001, gli fece visita in quell'ospizio sull'Aurelia. ");
			textTable.Add("fr_ENDING_H1", "Malheureusement, l’entrevue entre Lella et le Gecko fut brève car Edoardo alerta la police qui arriva pour l’arrêter. Avec le temps, la colère de Lella se transforma en une nouvelle sensation étrange : la liberté. En 2001, elle rendit visite à Edoardo dans sa maison de retraite et le remercia.");
			textTable.Add("sp_ENDING_H1", "El encuentro entre Lella y Geco duró pocos segundos antes de que llegara la policía alertada por Eduardo. Con el tiempo, la rabia de Lella se convirtió en otra sensación: libertad. Décadas después le dió las gracias a Eduardo cuando le visitó en el 2001 en la misma residencia de la Via Aurelia.");
			textTable.Add("ge_ENDING_H1", "Das Duell der Blicke zwischen Lella und Gecko dauerte nur Sekunden, bevor die Polizei, gerufen von Edoardo, eintraf. Mit der Zeit verwandelte sich Lellas Wut in ein anderes Empfinden: Freiheit. Jahrzehnte später konnte sie Edoardo danken, als sie ihn im selben Altenheim an der Via Aurelia besuchte.");
			textTable.Add("ru_ENDING_H1", "Гекко и Лелла сверлили друг друга взглядом всего лишь мгновение - подъехала полиция, которую вызвал Эдуардо. Дни складывались в месяцы, а ярость Леллы сменилась новым чувством - свободой. Много лет спустя она заехала в тот же дом престарелых на Аврелиевой дороге, чтобы поблагодарить Эдуардо. ");

			textTable.Add("en_ENDING_H2", "In 1989, Olga felt that freedom and gratitude herself when she received two tickets for Lella's F1 debut. One was for her; the other, for the son to whom she willingly and gladly gave birth. In 1982.");
			textTable.Add("it_ENDING_H2", "Olga provò quella stessa strana sensazione nel 1989, quando ricevette in omaggio due biglietti per la gara di debutto di Lella in F1. Uno era per lei; l'altro, per il figlio che aveva liberamente dato alla luce sette anni prima.");
			textTable.Add("fr_ENDING_H2", "Olga éprouva cette même sensation étrange en 1989, quand elle reçu deux places pour assister à la première course de F1 de Lella. Une pour elle et l’autre pour l’enfant qu’elle avait choisi de garder sept ans plus tôt. ");
			textTable.Add("sp_ENDING_H2", "En 1989 Olga experimentó la misma extraña sensación cuando recibió dos entradas para la carerra de debut de Lella en Fórmula 1. Una era para ella; la otra para el hijo que feliz y libremente había dado a luz siete años antes.");
			textTable.Add("ge_ENDING_H2", "In 1989 erfuhr Olga diese Freiheit und Dankbarkeit selbst, als sie zwei Karten für Lellas Debüt an der Formel 1 bekam. Eine war für sie, die andere für ihren Sohn, den sie freiwillig und froh zur Welt brachte. 1982.");
			textTable.Add("ru_ENDING_H2", "В 1989 году Ольга почувствовала ту же свободу и благодарность Леллы, когда получила билеты на ее дебют в качестве пилота Формулы 1. Один для нее, а второй для желанного сына, которого она родила в 1982 году.");

			textTable.Add("en_ENDING_I1", "Lella's journey continued as planned: She made it to France, stared into the eyes of her kidnapper, and asked him why. Never before or since has she felt a void as deep as the one she felt when Gecko left without a word—a void none of the countless cigarettes she has smoked since has helped to fill.");
			textTable.Add("it_ENDING_I1", "Il viaggio di Lella continuò secondo il piano: arrivò in Francia, guardò fisso il suo rapitore e gli chiese \"perché\". Non aveva mai provato un senso di vuoto come quando il Geco se ne andò senza dire una parola; un vuoto che nemmeno le 300.000 sigarette che ha fumato da quel giorno hanno riempito.");
			textTable.Add("fr_ENDING_I1", "Le plan de Lella continua comme prévu. Elle arriva en France, regarda fixement son ravisseur et lui demanda : « Pourquoi ? ». Elle ne s’était jamais sentie aussi vide que quand le Gecko s’en alla sans dire mot. Un vide que même les 10 000 cigarettes qu’elle avait fumées ce jour n’avaient pu combler.");
			textTable.Add("sp_ENDING_I1", "El viaje de Lella prosiguió según lo planeado: llegó a Francia, miró a los ojos a su secuestrador y le preguntó \"porqué\". Nunca antes había sentido un vacío como el que le produjo que Geco se fuera sin decir nada; un vacío no llenado ni por los incontables cigarrillos que ha fumado desde entonces.");
			textTable.Add("ge_ENDING_I1", "Lellas Reise ging weiter wie geplant: sie kam nach Frankreich, starrte ihrem Kidnapper in die Augen und fragte ihn, warum. Noch nie zuvor oder seitdem hat sie eine solch tiefe Leere gespürt, als Gecko ohne ein Wort fortging - eine Leere, die nichts mehr seitdem wieder füllen konnte.");
			textTable.Add("ru_ENDING_I1", "Лелла продолжила путешествие во Францию, нашла своего похитителя и, посмотрев ему в глаза, спросила про причину ее похищения. Гекко ушел так и не ответив, и эта темная пустота осталась внутри нее - пустота, которую не смог заполнить даже дым бесчисленных сигарет.");

			textTable.Add("en_ENDING_I2", "A not dissimilar void haunted Padre Edoardo in the solitude of the Tuscan cloistered cell to which he retired. Olga never met Lella again, but she hasn't missed a ballot since she first voted for the liberalization of abortion in 1981.");
			textTable.Add("it_ENDING_I2", "Un vuoto simile, ma diverso, tormentò Edoardo nella solitudine del monastero di clausura toscano in cui si ritirò. Olga, invece, non ha mai più rivisto Lella, ma non si perde una votazione dalla prima volta in cui andò alle urne: per il referendum del 1981 sulla liberalizzazione dell'aborto.");
			textTable.Add("fr_ENDING_I2", "Un vide semblable, mais différent tourmenta Edoardo dans la solitude du monastère toscan où il se retira. En revanche, Olga ne revit jamais Lella, mais elle ne manqua jamais un seul vote depuis la première fois où, en 1981, elle alla aux urnes pour voter la loi sur l’avortement.");
			textTable.Add("sp_ENDING_I2", "Un vacío similar, pero distinto, atormentó a Eduardo en la soledad del monasterio de clausura toscano en el que se encerró. Olga sin embargo no volvió a ver a Lella, pero no se pierde una votación desde la primera vez en que fue a las urnas para el referendum del `81 por la legalización del aborto.");
			textTable.Add("ge_ENDING_I2", "Eine nicht unähnliche Leere verfolgte Padre Edoardo in der Einsamkeit der toskanischen Klosterzelle, in die er sich zurückgezogen hatte. Olga traf Lella nie wieder, aber sie hat, seit sie 1981 für die Liberalisierung der Abtreibung gestimmt hat, nie mehr eine Wahl verpasst.");
			textTable.Add("ru_ENDING_I2", "Та же пустота преследовала и отца Эдуардо в его уединенной тосканской келье, куда он ушел на покой. Ольга никогда больше не встречалась с Леллой, но с 1981 года не пропустила ни одного голосования по легализации абортов в стране.");

			textTable.Add("en_ENDING_J1", "According to then-Minister Francesco Cossiga, President Moro was visited by a priest during his captivity. His confessor's identity remains unconfirmed. On May 9th, 1978, Moro was found dead in the back of a red economy hatchback… the same model owned by Padre Edoardo.");
			textTable.Add("it_ENDING_J1", "Secondo l'allora Ministro Francesco Cossiga, un prete fece realmente visita al Presidente Moro durante il suo sequestro. Per quanto la sua identità sia incerta, il 9 maggio 1978 il cadavere di Moro fu fatto rinvenire nel bagagliaio di un'utilitaria rossa. Lo stesso modello di quella di Edoardo.");
			textTable.Add("fr_ENDING_J1", "Selon le ministre de l’Intérieur de l’époque, Francesco Cossiga, un prêtre rendit bel et bien visite au Président Moro lors de sa séquestration. Bien que son identité soit incertaine, le 9 mai 1978, le cadavre de Moro fut retrouvé dans le coffre d’une 4L rouge. La même que celle d’Edoardo.");
			textTable.Add("sp_ENDING_J1", "Según el entonces Ministro Francesco Cossiga, al Presidente Moro le visitó un cura durante su cautiverio. La identidad de su confesor se desconoce. El 9 de mayo de 1978 se encontró muerto a Moro en el maletero de un utilitario rojo...del mismo modelo que el coche de Eduardo.");
			textTable.Add("ge_ENDING_J1", "Laut dem damaligen Minister Francesco Cossiga wurde Präsident Moro während seiner Gefangenschaft von einem Priester besucht. Die Identität seines Beichtvaters wurde bis heute nicht aufgeklärt. Am 9. Mai 1978 wurde Moro tot auf der Rückbank eines roten Hecktürmodells aufgefunden...");
			textTable.Add("ru_ENDING_J1", "Согласно тогдашнему министру Франческо Коссига, во время заключения президента Моро посетил священник. Личность священника не установлена. Девятого мая 1978 года, Моро был найден мертвым в багажнике красного хэтчбека эконом-класса... такой же машины, как у отца Эдуардо. ");

			textTable.Add("en_ENDING_J2", "Angelo died in Monaco while fleeing the police. At his funeral, Lella was approached by a woman of her own age named Giulia, thanking her for what she'd done for her father. That year, Angelo had called his daughter for the first time. She couldn't help Moro, but Lella had changed a life after all.");
			textTable.Add("it_ENDING_J2", "Angelo morì a Montecarlo mentre fuggiva dalla polizia. Al suo funerale, una ragazza della sua età di nome Giulia ringraziò Lella per ciò che aveva fatto per suo padre. Per la prima volta, Angelo l'aveva cercata, in quel 1978. Non era quello di Aldo Moro, ma Lella aveva davvero cambiato un destino.");
			textTable.Add("fr_ENDING_J2", "En 1978, Angelo mourut à Monaco en tentant d’échapper à la police. À ses funérailles, une femme du même âge qu'elle remercia Lella pour ce qu’elle avait fait pour son père. Angelo contacta sa fille pour la première fois. Même si Lella ne put aider Moro, elle réussit à changer le destin de quelqu’un.");
			textTable.Add("sp_ENDING_J2", "Angelo murió en Montecarlo mientras escapaba de la policía. En su funeral una mujer de su edad de nombre Giulia se acercó a Lella para agradecerle lo que había hecho por su padre. En aquél 1978 Angelo la había llamado por primera vez. No fue el de Aldo Moro, pero Lella consiguió cambiar un destino.");
			textTable.Add("ge_ENDING_J2", "Angelo starb in Monaco auf der Flucht vor der Polizei. Bei seiner Beerdigung wurde Lella von einer Frau in ihrem Alter angesprochen, die sich als Giulia vorstellte und ihr dafür dankte, was sie für ihren Vater getan hatte. In diesem Jahr hatte Angelo seine Tochter zum ersten Mal angerufen.");
			textTable.Add("ru_ENDING_J2", "Анжело умер в Монако в погоне от полиции. На его похоронах к Лелле подошла женщина ее возраста по имени Джулия и поблагодарила ее за то, что она сделала для ее отца. В тот год Анжело в первый раз позвонил своей дочери. Хоть она и не смогла помочь Моро, Лелла все же спасла чью-то жизнь. ");

			textTable.Add("en_ENDING_K1", "Lella remained silent when Gecko, her kidnapper, told her he was sorry. After leaving Nice, she was spotted in a few other seaside towns in France and Spain, before vanishing from Gibraltar without a trace in 1979.");
			textTable.Add("it_ENDING_K1", "Lella restò in silenzio quando il Geco, il bandito francese che l'aveva rapita due anni prima, le disse \"mi dispiace\". Lasciata Nizza, fu avvistata in altre località costiere di Francia e Spagna, prima di svanire nel nulla a Gibilterra nel 1979.");
			textTable.Add("fr_ENDING_K1", "Lella resta silencieuse quand le malfrat français qui l’avait enlevée deux ans auparavant, le Gecko, lui dit qu’il était désolé. C’est alors qu’elle quitta Nice. On l’aperçut dans différentes villes côtières de France et d’Espagne, avant de perdre sa trace en 1979 à Gibraltar.");
			textTable.Add("sp_ENDING_K1", "Lella permaneció en silencio cuando el Geco, el bandido francés que la había secuestrado dos años antes, le pidió perdón. Tras dejar Niza, se la vio en otras localidades costeras de Francia y España, antes de desaparecer sin dejar rastro en Gibraltar en 1979.");
			textTable.Add("ge_ENDING_K1", "Lella blieb stumm als ihr Kidnapper Gecko ihr sagte, dass es ihm leid täte. Nachdem sie Nizza verlassen hatte wurde sie noch in anderen Küstenstädten in Frankreich und Spanien gesehen, bevor sie 1979 spurlos aus Gibraltar verschwand.");
			textTable.Add("ru_ENDING_K1", "Лелла не произнесла ни слова, когда ее похититель Гекко извинился перед ней. После того как она покинула Ниццу, ее видели в еще нескольких пребрежных городах Франции и Испании. В 1979 году она бесследно исчезла с Гибралтарского  полуострова. ");

			textTable.Add("en_ENDING_K2", "Olga appeared on a nationally televised program about missing people, after the cold case of Lella's disappearance was reopened. Ratings were good, but nobody understood why the middle-aged woman on the panel kept saying \"I'm sorry.\"");
			textTable.Add("it_ENDING_K2", "Olga è apparsa in una trasmissione TV sulle persone scomparse, dove il \"cold case\" della sparizione di Lella è stato recentemente riaperto. Gli ascolti sono stati buoni, ma nessuno nel pubblico ha davvero capito perché quella signora di mezza età continuasse a ripetere \"mi dispiace\".");
			textTable.Add("fr_ENDING_K2", "Olga fit une apparition lors d’un programme télé sur les personnes disparues, après que l’affaire classée sur l’enlèvement de Lella eût été rouverte. L’audience fut bonne, mais personne dans le public ne comprit réellement pourquoi la jeune femme répéta sans cesse qu’elle était désolée.");
			textTable.Add("sp_ENDING_K2", "Olga se presentó en un programa de la televisión nacional sobre personas perdidas, después de que el \"cold case\" de la desaparición de Lella se reabriese. Los índices de audiencia fueron buenos, pero nadie del público entendió porque la señora de mediana edad no paraba de repetir \"Lo siento\".");
			textTable.Add("ge_ENDING_K2", "Olga erschien in einer im ganzen Land ausgestrahlten Sendung über vermisste Personen, nachdem der Fall von Lellas Verschwinden neu eröffnet wurde. Die Einschaltquote war hoch, doch niemand verstand, warum die Frau im mittleren Alter immer wieder \"es tut mir leid\" sagte.");
			textTable.Add("ru_ENDING_K2", "После того как дело Леллы снова поступисло в оборот, Ольга посетила программу \"Ищу тебя\" на национальном телевидении. Рейтинги этого выпуска были на высоте, но никто так и не понял, почему женщина в возрасте непереставая повторяла одно лишь слово: \"Извини\".");

			textTable.Add("en_ENDING_L1", "Lella spent only a brief time in jail before Commissario Lenzi recruited her to investigate criminal organizations linked to the Mafia. She spent 12 years undercover, contributing to the arrest of high-profile mobsters and the interception of several planned terrorist attacks.");
			textTable.Add("it_ENDING_L1", "Lella non restò a lungo in galera prima che il Commissario Lenzi le chiedesse di collaborare con la polizia, come infiltrata in organizzazioni criminali collegate a mafia e servizi segreti. Lavorò così 12 anni sotto copertura, contribuendo ad arrestare boss e a sventare attentati.");
			textTable.Add("fr_ENDING_L1", "Peu de temps après sa réclusion, le Commissaire Lenzi demanda à Lella de collaborer avec la police en tant qu’infiltrée dans des organisations criminelles en lien avec les services secrets. Elle coopéra sous couverture pendant 12 ans, contribuant à arrêter de boss et à déjouer des attentats.");
			textTable.Add("sp_ENDING_L1", "Lella estuvo poco tiempo en la cárcel antes de que el Comisario Lenzi la contratara para investigar organizaciones criminales relacionadas con la Mafia y los servicios secretos. Trabajó encubierta doce años, contribuyendo al arresto de gánsters y la intercepción de ataques terroristas.");
			textTable.Add("ge_ENDING_L1", "Lella saß nur kurze Zeit im Gefängnis, bevor Commissario Lenzi sie rekrutierte, um kriminelle Organisationen mit Verbindungen zur Mafia zu unterwandern. Sie verbrachte 12 Jahre undercover und trug zum Arrest prominenter Verbrecher, sowie der Verhinderung etlicher terroristischer Anschläge bei.");
			textTable.Add("ru_ENDING_L1", "Лелла так и не отсидела срок, так как ее завербовал комисар Ленци для помощи в расследовании дел мафиозных организаций. Она провела 12 лет под прикрытием: с ее подачи было арестовано несколько важных мафиози и предотвращена пара крупных терактов. ");

			textTable.Add("en_ENDING_L2", "Angelo was surprised to see Lella waiting for him the day he was released from prison. He was even more surprised to see her ride: a perfectly restored replica of the '54 grand tourer he was driving the day they met in Civitavecchia.");
			textTable.Add("it_ENDING_L2", "Angelo fu stupito nel trovare Lella ad aspettarlo, il giorno del suo rilascio. Fu ancora più stupito nel vedere l'auto con cui lei era venuta a prenderlo: una perfetta replica della berlina del 1954 su cui si erano conosciuti la prima volta a Civitavecchia, tanti anni prima.");
			textTable.Add("fr_ENDING_L2", "Angelo fut surpris de trouver Lella à sa sortie de prison, mais il le fut d’autant plus quand il vit l’auto avec laquelle elle était venue : une parfaite réplique de la berline de 1954 dans laquelle ils s’étaient rencontrés la première fois à Civitavecchia, des années auparavant.");
			textTable.Add("sp_ENDING_L2", "A Angelo le sorprendió encontrar a Lella esperándole el día que salió de la cárcel. Le sorprendió aún más el coche con el que vino a buscarle: una réplica perfecta del Grand Tour del ´54 que conducía el día que se conocieron tantos años atrás en Civitavecchia.");
			textTable.Add("ge_ENDING_L2", "Angelo war überrascht, als er sah, das Lella bei seiner Entlassung aus dem Gefängnis auf ihn wartete. Er war noch überraschter, als er ihr Auto sah: ein perfekt restaurierter '54 Grand Tourer, wie er ihn an dem Tag gefahren hat, als sie sich in Civitavecchia trafen.");
			textTable.Add("ru_ENDING_L2", "Анжело удивился, когда увидел, что Лелла встречает его на выходе из тюрьмы. Он удивился еще больше, когда увидел ее машину - великолепно реставрированную реплику мускулкара 54-ого года выпуска, которая была у него в день их первой встречи в Чивитавеккья.");

			textTable.Add("en_ENDING_M1", "The promise they shared in Viareggio was only half kept. Angelo went on living his outlaw life, avoiding injury—physically, anyway. He took part in a dozen more \"last heists\" before finally retiring. Even in his 80s, he still dreams of \"one last time.\"");
			textTable.Add("it_ENDING_M1", "La promessa di Viareggio fu mantenuta solo a metà. Angelo continuò la sua vita da fuorilegge senza farsi male, non fisicamente almeno. Partecipò a una dozzina di altri \"ultimi colpi\" prima di mollare le rapine. Ma, anche oggi che ha più di 80 anni, va a dormire pensando \"ancora uno e poi smetto\".");
			textTable.Add("fr_ENDING_M1", "La promesse de Viareggio ne fut tenue qu’à moitié. Angelo continua sa vie de hors-la-loi sans se faire mal, du moins physiquement. Il participa à une dizaine d’autres coups avant de se retirer, mais encore aujourd’hui, à plus de 80 ans, il s’endort en pensant : « Encore un et après, j’arrête ».");
			textTable.Add("sp_ENDING_M1", "La promesa que se hicieron en Viareggio solo se cumplió a la mitad. Angelo continuó con su vida de fugitivo sin hacerse daño, al menos físicamente. Participó en una docena más de \"últimos golpes\" antes de abandonar los atracos. Aún hoy con sus 80 años, va a la cama pensando \"uno más y lo dejo\". ");
			textTable.Add("ge_ENDING_M1", "Das Versprechen von Viareggio wurde nur halb eingehalten. Angelo fuhr fort, Banken auszurauben und dabei Verletzungen zu vermeiden. Er machte noch ein Dutzend weiterer \"letzter Raubzüge\", bevor er sich schließlich zur Ruhe setzte. Auch mit 80 träumt er noch immer vom \"letzten großen Job.\"");
			textTable.Add("ru_ENDING_M1", "Они лишь отчасти сдержали обещание, данное в Виареджио. Анжело продолжил жить вне закона, без физического вреда для здоровья. Он участвовал еще в дюжине \"последних дел\", пока наконец не вышел на покой. Даже сейчас, в возрасте 80-ти лет, он все грезит об \"еще одном последнем деле\".");

			textTable.Add("en_ENDING_M2", "Lella, however, did get hurt. At 27, while test driving ahead of her 1984 F1 debut, a major crash left her in a weeks-long coma, and cost her one eye and two legs. Still, even today, she remains proud of how well her eyepatch suits her black leather jacket.");
			textTable.Add("it_ENDING_M2", "Lella, invece, si fece male. A 27 anni, durante un test in vista del suo debutto in F1 nel 1984, ebbe un incidente che la lasciò in coma per settimane e le costò un occhio e due gambe. Ancora oggi, comunque, è orgogliosa di come la benda che ha sull'occhio si abbina alla sua giacca di pelle nera.");
			textTable.Add("fr_ENDING_M2", "Lella, en revanche, se fit mal. En 1984, à 27 ans, lors d’un test en vue de sa première course de F1, elle eut un accident qui lui valut des semaines de coma et lui coûta un œil et deux jambes. Mais encore aujourd’hui, elle porte fièrement ce bandeau qui se marie si bien avec sa veste en cuir.");
			textTable.Add("sp_ENDING_M2", "Lella, sin embrago, se hizo daño. En 1984, con 27, en una prueba de su debut en Fórmula 1, tuvo un accidente que la dejó en coma durante semanas y le costó un ojo y las dos piernas. Aún hoy, sin embargo, está orgullosa de cómo su venda del ojo combina con su chupa de cuero negra.");
			textTable.Add("ge_ENDING_M2", "Lella wurde allerdings verletzt. Mit 27, bei einer Testfahrt vor ihrem 1984er Formel-1 Debüt, versetzte sie ein Unfall in ein wochenlanges Koma und kostete sie ein Auge und beide Beine. Doch auch heute noch ist sie stolz darauf, wie gut ihre Augenklappe zu ihrer schwarzen Lederjacke passt.");
			textTable.Add("ru_ENDING_M2", "Лелла же пострадала. В 1984 году, в возрасте 27 лет, во время тест-драйва перед ее дебютом на Формуле 1, она попала в ужасную аварию. Лишившись обеих ног и глаза, она пролежала две недели в коме. Но до сегодняшнего дня она гордится тем, как ее повязка гармонирует с черной, кожаной курткой. ");

			textTable.Add("en_ENDING_N1", "After Lella's years of seeking an escape, the feeling of Lorenza's gun pressed against her side was a revelation. Lella smirked in the driver's seat, lit one last cigarette, and pushed the pedal heading into the bend. Olga just nodded back to her, smiling.");
			textTable.Add("it_ENDING_N1", "Dopo due anni passati a fuggire dalla libertà, la sensazione della pistola di Lorenza sul suo fianco fu come una rivelazione. Quando Lella sorrise, si accese un'ultima sigaretta e spinse a fondo sull'acceleratore prima di quella curva, Olga le annuì appena, sorridendo.");
			textTable.Add("fr_ENDING_N1", "Après que Lella eut passé deux ans à fuir la liberté, la sensation du pistolet de Lorenza sur son flanc fut telle une révélation. Elle sourit, s’alluma une dernière cigarette et écrasa l’accélérateur avant le virage, Olga approuva, souriant.");
			textTable.Add("sp_ENDING_N1", "Tras dos años en que Lella había buscado una huída, la sensación de la pistola de Lorenza en su costado fue como una revelación. Lella sonríó desde el sillón del conductor, se enciendió un último cigarro y pisó a fondo el acelerador antes de aquella curva. Olga la miró asintiendo con una sonrisa.");
			textTable.Add("ge_ENDING_N1", "Nach jahrelanger Suche nach einem Ausweg erwies sich das Gefühl von Lorenzas Pistole, die in ihre Seite drückte, als Offenbarung. Lella grinste im Fahrersitz, zündete eine letzte Zigarette an und drückte das Gaspedal vor der Kurve durch. Olga nickte ihr nur lächelnd zu.");
			textTable.Add("ru_ENDING_N1", "После долгих лет скитаний, пистолет Лоренцо, упирающийся в бок был как нельзя кстати. Лелла вальяжно села на место водителя, закурила последнюю сигарету, и вдавив в пол педаль газа, направила машину в отбойник. Она только заметила, как Ольга улыбнулась и кивнула головой в знак согласия. ");

			textTable.Add("en_ENDING_N2", "Unlike Lella and Lorenza, Olga miraculously survived the car crash on the Via Aurelia. Her first act after her recovery was to cut her hair, dye it black, and head to the French Riviera for a special meeting. The tear in Gecko's eye after she told him about Lella made it all worth it.");
			textTable.Add("it_ENDING_N2", "Al contrario di Lella e Lorenza, Olga sopravvisse per miracolo a quell'incidente sull'Aurelia. Guarita, la prima cosa che fece fu tagliarsi i capelli, tingerli di nero e partire per la Costa Azzura. Quando gli disse di Lella, la lacrima nell'occhio del Geco le fece capire che ne era valsa la pena.");
			textTable.Add("fr_ENDING_N2", "Contrairement à Lella et Lorenza, Olga survécu à l’accident sur l’Aurelia. À sa guérison, la première chose qu’elle fit fut de se couper les cheveux, de se les teindre en noir et de partir pour Nice. Quand elle lui annonça, l’émotion du Gecko lui fit comprendre que le jeu en avait valu la chandelle.");
			textTable.Add("sp_ENDING_N2", "Al contrario que Lella y Lorenza, Olga sobrevivió de milagro al accidente de Via Aurelia.Lo primero que hizo tras recuperarse fue cortarse el pelo, teñírlo de negro y dirigirse a Niza. Las lágrimas en los ojos de Geco tras contarle lo de Lella le hicieron entender que había merecido la pena.");
			textTable.Add("ge_ENDING_N2", "Olga auf wundersame Weise den Autounfall auf der Via Aurelia. Nachdem sie sich erholt hatte, schnitt sie sich die Haare und tönte sie schwarz und fuhr für ein spezielles Treffen an die Côte d'Azur. Die Tränen in Geckos Augen, nachdem sie ihm von Lella erzählt hatte, waren den Aufwand wert.");
			textTable.Add("ru_ENDING_N2", "Ольга чудесным образом выжила в той аварии на Аврелиевой дороге. Как только он вышла из больницы, то сразу подстригалсь, покрасилась в черный и уехала на Лазурный берег в поисках одного особого человека. Когда она расказала Гекко о Лелле, тот пустил скупую слезу - значит, все было не напрасно.  ");

			textTable.Add("en_ENDING_O1", "Of all her roadtrip encounters, Lella never would have imagined her time with Duccio would be the one to change her life. But among the sweet hills of Tuscany, she slowly forgot about kidnappers, race cars, and terrorists, and found one simple pleasure: peace.");
			textTable.Add("it_ENDING_O1", "Di tutti gli incontri fatti in quel viaggio, Lella non avrebbe mai immaginato che proprio quello con Duccio le avrebbe cambiato la vita. Tra le dolci colline della Toscana, a poco a poco si dimenticò di rapitori, auto da corsa e terroristi, per scoprire un'altra semplice cosa: la pace.");
			textTable.Add("fr_ENDING_O1", "Avec toutes les rencontres qu’elle fit lors de son voyage, Lella n’aurait jamais imaginé que celle avec Duccio aurait changé sa vie. Au milieu des collines toscanes, peu à peu, elle oublia ses ravisseurs, les voitures de course et les terroristes pour découvrir autre chose : la paix.");
			textTable.Add("sp_ENDING_O1", "De todos los encuentros durante el viaje Lella no podía imaginar que justo aquel con Duccio le cambiaría la vida. Entre las dulces colinas toscanas, olvidó los secuestros, las carreras, los terroristas, y encontró un placer muy simple: la paz.");
			textTable.Add("ge_ENDING_O1", "Von all ihren Begegnungen auf der Straße hätte Lella sich nie träumen lassen, dass ihre Zeit mit Duccio ihr Leben verändern würde. Doch in den wunderschönen Hügeln der Toskana vergaß sie langsam Kidnapper, Rennautos und Terroristen und fand stattdessen Frieden.");
			textTable.Add("ru_ENDING_O1", "Из всех возможный дорожных встреч, Лелла не могла и вообразить, что встреча с Дуччио настолько изменит ее жизнь. Но славные холмы Тосканы помогли ей забыть о похищении, гонках и террористах. В ее жизнь пришел мир. ");

			textTable.Add("en_ENDING_O2", "That was, until an old man came knocking at the door of her farmhouse, two decades later. When she saw the gecko tattooed on his neck, the question she burned to ask him at the end of the Via Aurelia in 1978 found new meaning as she burst into tears: \"Why?\"");
			textTable.Add("it_ENDING_O2", "Andò così finché un uomo anziano non bussò alla porta della sua fattoria, 22 anni dopo. Nel riconoscere il geco tatuato sul suo collo, la domanda che Lella avrebbe voluto fargli - là, in fondo all'Aurelia, nel 1978 - trovò un senso in più, mentre la pronunciava tra le lacrime. \"Perché?\". ");
			textTable.Add("fr_ENDING_O2", "Cela dura 22 ans, jusqu’à ce qu’un vieil homme vienne frapper aux portes de sa ferme. Elle reconnut le gecko tatoué sur son cou et la question qu’elle aurait tant voulu lui poser - au bout de l’Aurelia, en 1978 - prit un autre sens alors qu’elle la prononçait, sanglotante : « Pourquoi ? ».");
			textTable.Add("sp_ENDING_O2", "Continuó así hasta que un anciano llamó a la puerta de su granja, dos décadas después. Al reconocer la lagartija tauada en su cuello, la pregunta que debería haberle hecho al final de la Via Aurelia en 1978 cobró de nuevo sentido mientras rompía en lágrimas: \"¿Por qué?\".");
			textTable.Add("ge_ENDING_O2", "Jedenfalls bis ein alter Mann zwanzig Jahre später an die Tür ihres Bauernhofes klopfte. Als sie den Gecko sah, den er auf den Hals tätowiert hatte, bekam die Frage, die sie ihm schon 1978 auf der Via Aurelia stellen wollte, eine neue Bedeutung. Sie brach in Tränen aus und fragte: \"Warum?\"");
			textTable.Add("ru_ENDING_O2", "Так продолжалось двадцать лет, до тех пор, пока в дверь ее дома не постучался старик с татуировкой геккона на шее. И тогда многое переосмыслив, без сил сдержать слез, она задала ему вопрос, который терзал ее в 1978 году на Аврелиевой дороге: \"Зачем?\". ");

			textTable.Add("en_ENDING_P1", "Padre Edoardo's admission amid the confusion of the Carnival of Viareggio was his first step along a new and lucid path. Untroubled by his defrocking, he fully embraced liberation theology and moved to Latin America, where he still runs Base communities as a dissident priest.");
			textTable.Add("it_ENDING_P1", "Quel proposito espresso nel caos del Carnevale di Viareggio fu per Padre Edoardo il primo passo lungo un nuovo lucido cammino: fregandosene della scomunica, abbracciò la teologia della liberazione e volò in America Latina dove ancora, da prete dissidente, gestisce una comunità di base. ");
			textTable.Add("fr_ENDING_P1", "Cet aveu fait dans le chaos du carnaval de Viareggio fut pour Père Edoardo le premier pas vers un nouveau chemin. Ignorant l’excommunication, il choisit la théologie de la libération et s’envola pour l’Amérique Latine où, encore aujourd’hui, en prêtre dissident, il gère une communauté de base.");
			textTable.Add("sp_ENDING_P1", "El propósito expresado en el caos del Carnaval de Viareggio fue para el Padre Eduardo el primer paso de un nuevo y coherente camino. Ignorando su expulsión del sacerdocio, abrazó la teología de la liberación y voló a América Latina donde aún hoy opera las comunidades Base como cura disidente.");
			textTable.Add("ge_ENDING_P1", "Padre Edoardos Eingeständnis auf dem Karneval von Viareggio war sein erster Schritt auf einem neuen Pfad. Von seiner Verstoßung aus dem Priesteramt unbekümmert gab er sich ganz der Befreiungstheologie hin und zog nach Lateinamerika, wo er noch heute Basisgemeinden als dissidenter Priester leitet.");
			textTable.Add("ru_ENDING_P1", "Внезапное появление отца Эдуардо на карнавале в Виареджио стало началом его нового, обдуманного пути. Несмотря на лишение сана, он полностью посвятил себя богословию освобождения и переехал в Латинскую Америку, где до сих пор управляет общинами в роли беглого священника. ");

			textTable.Add("en_ENDING_P2", "Ten years later, Lella found a pretext to follow Edoardo to Mexico without seeming too sentimental: the revival of the Carrera Panamericana, \"the most dangerous race in the world.\" She claims not to miss Italy, but whenever she starts her engine she still closes her eyes and thinks of Via Aurelia.");
			textTable.Add("it_ENDING_P2", "Dieci anni dopo, Lella trovò finalmente una scusa non troppo sentimentale per seguirlo in Messico: il revival della Carrera Panamericana, \"la corsa più pericolosa del mondo\". Dice che l'Italia non le manca, ma quando mette in moto chiude sempre gli occhi, e immagina di essere sulla Via Aurelia.");
			textTable.Add("fr_ENDING_P2", "Dix ans plus tard, Lella trouva enfin un prétexte pas trop sentimental pour le rejoindre au Mexique : la Carrera Panamericana, « la course la plus dangereuse au monde ». Elle dit que l’Italie ne lui manque pas, mais à chaque fois qu’elle pilote son engin, elle ferme les yeux et rêve de l’Aurelia.");
			textTable.Add("sp_ENDING_P2", "Diez años después, Lella encontró finalmente un pretexto para seguir a Eduardo a Méjico sin parecer demasiado sentimental: la Carrera Panamericana, \"la carerra más peligrosa del mundo\". Dice no echar de menos Italia, pero siempre que enciende el motor cierra los ojos y se imagina en la Via Aurelia.");
			textTable.Add("ge_ENDING_P2", "10 Jahre später fand Lella einen Vorwand, um Edoardo nach Mexico zu folgen: die Neuauflage der Carrera Panamericana, \"des gefährlichsten Rennens der Welt.\" Sie behauptet, Italien nicht zu vermissen, doch immer, wenn sie den Motor startet, schließt sie die Augen und denkt an die Via Aurelia.");
			textTable.Add("ru_ENDING_P2", "Десять лет спустя Лелла нашла причину последовать за Эдуардо в Мексику без лишних драм: перезапуск \"Мексиканских дорожных гонок\" - самых опасных гонок в мире. Она утверждает, что не скучает по Италии, но каждый раз, как заводит мотор, закрывает глаза и вспоминает об Аврелиевой дороге. ");

			textTable.Add("en_PAUSE", "PAUSE");
			textTable.Add("it_PAUSE", "PAUSA");
			textTable.Add("fr_PAUSE", "PAUSE");
			textTable.Add("sp_PAUSE", "PAUSA");
			textTable.Add("ge_PAUSE", "PAUSE");
			textTable.Add("ru_PAUSE", "ПАУЗА");
			
			textTable.Add("en_RESUME_GAME", "RESUME GAME");
			textTable.Add("it_RESUME_GAME", "RIPRENDI LA PARTITA");
			textTable.Add("fr_RESUME_GAME", "REPRENDRE LA PARTIE");
			textTable.Add("sp_RESUME_GAME", "REINICIAR PARTIDA");
			textTable.Add("ge_RESUME_GAME", "SPIEL FORTSETZEN");
			textTable.Add("ru_RESUME_GAME", "ВЕРНУТЬСЯ В ИГРУ");
			
			textTable.Add("en_BACK_TO_MENU", "BACK TO MENU");
			textTable.Add("it_BACK_TO_MENU", "TORNA AL MENU");
			textTable.Add("fr_BACK_TO_MENU", "RETOUR AU MENU");
			textTable.Add("sp_BACK_TO_MENU", "VOLVER AL MENÚ");
			textTable.Add("ge_BACK_TO_MENU", "ZURÜCK ZUM MENÜ");
			textTable.Add("ru_BACK_TO_MENU", "НАЗАД В МЕНЮ");
			
			textTable.Add("en_NIGHT_MODE", "NIGHT MODE");
			textTable.Add("it_NIGHT_MODE", "MODALITÀ NOTTURNA");
			textTable.Add("fr_NIGHT_MODE", "MODE NUIT");
			textTable.Add("sp_NIGHT_MODE", "MODALIDAD NOCTURNA");
			textTable.Add("ge_NIGHT_MODE", "NACHTMODUS");
			textTable.Add("ru_NIGHT_MODE", "НОЧНОЙ РЕЖИМ");
			
			textTable.Add("en_HOW_TO_PLAY", "HOW TO PLAY");
			textTable.Add("it_HOW_TO_PLAY", "COME GIOCARE");
			textTable.Add("fr_HOW_TO_PLAY", "COMMENT JOUER");
			textTable.Add("sp_HOW_TO_PLAY", "COMO JUGAR");
			textTable.Add("ge_HOW_TO_PLAY", "WIE MAN SPIELT");
			textTable.Add("ru_HOW_TO_PLAY", "ОБУЧЕНИЕ");
			
			textTable.Add("en_RANKINGS", "RANKINGS");
			textTable.Add("it_RANKINGS", "CLASSIFICHE");
			textTable.Add("fr_RANKINGS", "CLASSEMENTS");
			textTable.Add("sp_RANKINGS", "CLASIFICACIÓN");
			textTable.Add("ge_RANKINGS", "RANGLISTE");
			textTable.Add("ru_RANKINGS", "ТАБЛИЦА РЕКОРДОВ");
			
			textTable.Add("en_ARCADE_MODE", "ARCADE MODE");
			textTable.Add("it_ARCADE_MODE", "ARCADE");
			textTable.Add("fr_ARCADE_MODE", "MODE ARCADE");
			textTable.Add("sp_ARCADE_MODE", "MODALIDAD ARCADE");
			textTable.Add("ge_ARCADE_MODE", "ARCADE-MODUS");
			textTable.Add("ru_ARCADE_MODE", "АРКАДНЫЙ РЕЖИМ");
			
			
			textTable.Add("en_ACCELERATE_X_CONFIRM", "Press [xxx] to confirm selection");
			textTable.Add("it_ACCELERATE_X_CONFIRM", "Premi [xxx] per confermare la selezione");
			textTable.Add("fr_ACCELERATE_X_CONFIRM", "Appuie sur [xxx] pour confirmer");
			textTable.Add("sp_ACCELERATE_X_CONFIRM", "Pulsar [xxx] para confirmar la selección");
			textTable.Add("ge_ACCELERATE_X_CONFIRM", "Bestätige mit [xxx] die Auswahl");
			textTable.Add("ru_ACCELERATE_X_CONFIRM", "Нажмите [xxx] для подтверждения выбора");
			
			textTable.Add("en_ACCELERATE_X_INTERACT", "Press [xxx] to interact");
			textTable.Add("it_ACCELERATE_X_INTERACT", "Premi [xxx] per interagire");
			textTable.Add("fr_ACCELERATE_X_INTERACT", "Appuie sur [xxx] pour interagir");
			textTable.Add("sp_ACCELERATE_X_INTERACT", "Pulsar [xxx] para interactuar");
			textTable.Add("ge_ACCELERATE_X_INTERACT", "Drücke [xxx] zum Interagieren");
			textTable.Add("ru_ACCELERATE_X_INTERACT", "Нажмите [xxx] для действия");
			
			textTable.Add("en_PRESS_TO_DEFINE", "[PRESS ANY BUTTON TO ASSIGN IT]");
			textTable.Add("it_PRESS_TO_DEFINE", "[PREMERE UN BOTTONE PER ASSEGNARLO]");
			textTable.Add("fr_PRESS_TO_DEFINE", "[APPUIE SUR UN BOUTON POUR LUI ATTRIBUER UNE COMMANDE]");
			textTable.Add("sp_PRESS_TO_DEFINE", "[PULSAR CUALQUIER BOTÓN PARA ASIGNARLE UN COMANDO]");
			textTable.Add("ge_PRESS_TO_DEFINE", "[TASTE DRÜCKEN, UM SIE ZUZUORDNEN]");
			textTable.Add("ru_PRESS_TO_DEFINE", "[НАЖМИТЕ КНОПКУ ДЛЯ НАЗНАЧЕНИЯ]");
			
			textTable.Add("en_MUSIC_VOLUME", "Music volume");
			textTable.Add("it_MUSIC_VOLUME", "Volume Musiche");
			textTable.Add("fr_MUSIC_VOLUME", "Musique");
			textTable.Add("sp_MUSIC_VOLUME", "Volumen Musical");
			textTable.Add("ge_MUSIC_VOLUME", "Musiklautstärke");
			textTable.Add("ru_MUSIC_VOLUME", "Громкость музыки");
			
			textTable.Add("en_BACK_TO_OPTIONS", "BACK TO OPTIONS");
			textTable.Add("it_BACK_TO_OPTIONS", "TORNA ALLE OPZIONI");
			textTable.Add("fr_BACK_TO_OPTIONS", "RETOUR AUX OPTIONS");
			textTable.Add("sp_BACK_TO_OPTIONS", "VOLVER A OPCIONES");
			textTable.Add("ge_BACK_TO_OPTIONS", "ZU DEN OPTIONEN");
			textTable.Add("ru_BACK_TO_OPTIONS", "НАЗАД К НАСТРОЙКАМ");
			
			textTable.Add("en_LANG_TYPE", "English");
			textTable.Add("it_LANG_TYPE", "Italiano");
			textTable.Add("fr_LANG_TYPE", "Français");
			textTable.Add("sp_LANG_TYPE", "Español");
			textTable.Add("ge_LANG_TYPE", "Deutsch");
			textTable.Add("ru_LANG_TYPE", "Русский");
			
			textTable.Add("en_DELETE_SAVES", "DELETE SAVES");
			textTable.Add("it_DELETE_SAVES", "CANCELLA DATI SALVATI");
			textTable.Add("fr_DELETE_SAVES", "EFFACER SAUVEGARDES");
			textTable.Add("sp_DELETE_SAVES", "ELIMINAR GUARDADO");
			textTable.Add("ge_DELETE_SAVES", "SPIELSTÄNDE LÖSCHEN");
			textTable.Add("ru_DELETE_SAVES", "УДАЛИТЬ СОХРАНЕНИЯ");
			
			
			textTable.Add("en_DELETE_DATA_CONF", "DELETE SAVED DATA?");
			textTable.Add("it_DELETE_DATA_CONF", "CANCELLARE I DATI?");
			textTable.Add("fr_DELETE_DATA_CONF", "EFFACER DONNÉES SAUVEGARDÉES?");
			textTable.Add("sp_DELETE_DATA_CONF", "¿ELIMINAR GUARDADO?");
			textTable.Add("ge_DELETE_DATA_CONF", "GESPEICHERTE DATEN LÖSCHEN?");
			textTable.Add("ru_DELETE_DATA_CONF", "УДАЛИТЬ ФАЙЛЫ СОХРАНЕНИЙ?");
			
			textTable.Add("en_CONFIRM", "CONFIRM");
			textTable.Add("it_CONFIRM", "CONFERMA");
			textTable.Add("fr_CONFIRM", "CONFIRMER");
			textTable.Add("sp_CONFIRM", "CONFIRMAR");
			textTable.Add("ge_CONFIRM", "BESTÄTIGEN");
			textTable.Add("ru_CONFIRM", "ВЫБРАТЬ");
			
			textTable.Add("en_QUIT", "QUIT");
			textTable.Add("it_QUIT", "ESCI");
			textTable.Add("fr_QUIT", "QUITTER");
			textTable.Add("sp_QUIT", "SALIR");
			textTable.Add("ge_QUIT", "ENDE");
			textTable.Add("ru_QUIT", "ВЫХОД");
			
			//console control
			textTable.Add("en_START_PAUSE", "Start/Pause");
			textTable.Add("it_START_PAUSE", "Start/Pausa");
			textTable.Add("fr_START_PAUSE", "Start/Pause");
			textTable.Add("sp_START_PAUSE", "Inicio/Pausa");
			textTable.Add("ge_START_PAUSE", "Start/Pause");
			textTable.Add("ru_START_PAUSE", "Начать/Пауза");
			
			
			textTable.Add("en_SELECT_DIALOGUE_UP", "Select Dialogue Up");
			textTable.Add("it_SELECT_DIALOGUE_UP", "Dialogo Precedente");
			textTable.Add("fr_SELECT_DIALOGUE_UP", "Dialogue Précédent");
			textTable.Add("sp_SELECT_DIALOGUE_UP", "Diálogo Precedente");
			textTable.Add("ge_SELECT_DIALOGUE_UP", "Dialogauswahl Hoch");
			textTable.Add("ru_SELECT_DIALOGUE_UP", "Выбор реплики: вверх");
			
			textTable.Add("en_SELECT_DIALOGUE_DOWN", "Select Dialogue Down");
			textTable.Add("it_SELECT_DIALOGUE_DOWN", "Dialogo Successivo");
			textTable.Add("fr_SELECT_DIALOGUE_DOWN", "Dialogue Suivant");
			textTable.Add("sp_SELECT_DIALOGUE_DOWN", "Diálogo Sucesivo");
			textTable.Add("ge_SELECT_DIALOGUE_DOWN", "Dialogauswahl Runter");
			textTable.Add("ru_SELECT_DIALOGUE_DOWN", "Выбор реплики: вниз");
			
			textTable.Add("en_STEER_LEFT", "Steer Left");
			textTable.Add("it_STEER_LEFT", "Sterza a Sinistra");
			textTable.Add("fr_STEER_LEFT", "Braque à gauche");
			textTable.Add("sp_STEER_LEFT", "Girar a la Izquierda");
			textTable.Add("ge_STEER_LEFT", "Links Lenken");
			textTable.Add("ru_STEER_LEFT", "Руль влево");
			
			textTable.Add("en_STEER_RIGHT", "Steer Right");
			textTable.Add("it_STEER_RIGHT", "Sterza a Destra");
			textTable.Add("fr_STEER_RIGHT", "Braque à droite");
			textTable.Add("sp_STEER_RIGHT", "Girar a la derecha");
			textTable.Add("ge_STEER_RIGHT", "Rechts Lenken");
			textTable.Add("ru_STEER_RIGHT", "Руль вправо");
			
			textTable.Add("en_ACCELERATE", "Accelerate");
			textTable.Add("it_ACCELERATE", "Accelera");
			textTable.Add("fr_ACCELERATE", "Accélérer");
			textTable.Add("sp_ACCELERATE", "Acelerar");
			textTable.Add("ge_ACCELERATE", "Beschleunigen");
			textTable.Add("ru_ACCELERATE", "Газ");
			
			textTable.Add("en_BREAK", "Break");
			textTable.Add("it_BREAK", "Frena");
			textTable.Add("fr_BREAK", "Ralentis");
			textTable.Add("sp_BREAK", "Frenar");
			textTable.Add("ge_BREAK", "Bremsen");
			textTable.Add("ru_BREAK", "Тормоз");
			
			//mouse control
			textTable.Add("en_MOUSE_CONTROLS", "Mouse Controls");
			textTable.Add("it_MOUSE_CONTROLS", "Controlli Mouse");
			textTable.Add("fr_MOUSE_CONTROLS", "Contrôle souris");
			textTable.Add("sp_MOUSE_CONTROLS", "Control con Ratón");
			textTable.Add("ge_MOUSE_CONTROLS", "Maussteuerung");
			textTable.Add("ru_MOUSE_CONTROLS", "Управление мышкой");
			
			textTable.Add("en_MOUSE_CONTROLS_INSTRUCTIONS", "Steer with mouse movement, accelerate with left mouse button, select dialogue with mouse wheel.");
			textTable.Add("it_MOUSE_CONTROLS_INSTRUCTIONS", "Muovi il mouse per sterzare, accelera con il bottone sinistro, scegli i dialoghi con la rotella.");
			textTable.Add("fr_MOUSE_CONTROLS_INSTRUCTIONS", "Conduire avec la souris, cliquer pour accélérer, ouvrir les dialogues avec la roulette.");
			textTable.Add("sp_MOUSE_CONTROLS_INSTRUCTIONS", "Mueve el ratón para girar, acelera con el botón izquierdo, selecciona diálogos con la rueda.");
			textTable.Add("ge_MOUSE_CONTROLS_INSTRUCTIONS", "Lenke mit der Maus, beschleunige mit der linken Maustaste, wähle Dialogoptionen mit dem Mausrad.");
			textTable.Add("ru_MOUSE_CONTROLS_INSTRUCTIONS", "Ведите машину при помощи мыши: жмите на газ левой кнопкой, выбирайте реплику диалога колесиком.");
			
			textTable.Add("en_HOW_TO_PLAY_X_3", "How to Play [xxx]/3");
			textTable.Add("it_HOW_TO_PLAY_X_3", "Come Giocare [xxx]/3");
			textTable.Add("fr_HOW_TO_PLAY_X_3", "Instructions [xxx]/3");
			textTable.Add("sp_HOW_TO_PLAY_X_3", "Instrucciones [xxx]/3");
			textTable.Add("ge_HOW_TO_PLAY_X_3", "Wie man spielt [xxx]/3");
			textTable.Add("ru_HOW_TO_PLAY_X_3", "Обучение [xxx]/3");
			
			textTable.Add("en_ENDING_X", "Ending [xxx]");
			textTable.Add("it_ENDING_X", "Finale [xxx]");
			textTable.Add("fr_ENDING_X", "Fin [xxx]");
			textTable.Add("sp_ENDING_X", "Fin [xxx]");
			textTable.Add("ge_ENDING_X", "Ende [xxx]");
			textTable.Add("ru_ENDING_X", "Концовка [xxx]");
			
			textTable.Add("en_RANKINGS_XX_XX", "Rankings");
			textTable.Add("it_RANKINGS_XX_XX", "Classifiche");
			textTable.Add("fr_RANKINGS_XX_XX", "Classements");
			textTable.Add("sp_RANKINGS_XX_XX", "Clasificaciones");
			textTable.Add("ge_RANKINGS_XX_XX", "Rangliste");
			textTable.Add("ru_RANKINGS_XX_XX", "Рейтинг");
			
			textTable.Add("en_GLOBAL", "Global");
			textTable.Add("it_GLOBAL", "Globali");
			textTable.Add("fr_GLOBAL", "Mondial");
			textTable.Add("sp_GLOBAL", "Global");
			textTable.Add("ge_GLOBAL", "Global");
			textTable.Add("ru_GLOBAL", "Общий");

			//How to play
			textTable.Add("en_INSTRUCTIONS_1_TITLE", "Hold [xxx] to drive faster");
			textTable.Add("it_INSTRUCTIONS_1_TITLE", "Tieni premuto [xxx] per accelerare");
			textTable.Add("fr_INSTRUCTIONS_1_TITLE", "Maintiens [xxx] pour conduire plus vite");
			textTable.Add("sp_INSTRUCTIONS_1_TITLE", "Mantener presionado [xxx] para acelerar");
			textTable.Add("ge_INSTRUCTIONS_1_TITLE", "Halte [xxx], um schneller zu fahren");
			textTable.Add("ru_INSTRUCTIONS_1_TITLE", "Держите [xxx] для того, чтобы ехать быстрее");

			textTable.Add("en_INSTRUCTIONS_1_TITLE_CONSOLE", "Hold [xxx] to drive faster");
			textTable.Add("it_INSTRUCTIONS_1_TITLE_CONSOLE", "Tieni premuto [xxx] per accelerare");
			textTable.Add("fr_INSTRUCTIONS_1_TITLE_CONSOLE", "Maintiens [xxx] pour conduire plus vite");
			textTable.Add("sp_INSTRUCTIONS_1_TITLE_CONSOLE", "Mantener presionado [xxx] para acelerar");
			textTable.Add("ge_INSTRUCTIONS_1_TITLE_CONSOLE", "Halte [xxx], um schneller zu fahren");
			textTable.Add("ru_INSTRUCTIONS_1_TITLE_CONSOLE", "Держите [xxx] для того, чтобы ехать быстрее");
			
			textTable.Add("en_INSTRUCTIONS_1", "Push on the accelerator if you want to drive a little faster. While driving fast there is no driving assistance to keep you from bumping into other cars or the guardrail. Make sure you slow down if you want to pick up hitchhikers.");
			textTable.Add("it_INSTRUCTIONS_1", "Premi sull'acceleratore se vuoi guidare più veloce. Mentre guidi veloce non c'è lo sterzo automatico che ti impedisce di andare a sbattere contro i guardrail. Assicurati di rallentare se vuoi raccogliere un autostoppista! ");
			textTable.Add("fr_INSTRUCTIONS_1", "Appuie sur l'accélérateur pour aller plus vite. La conduite assistée t'évite de foncer dans les autres voitures ou dans les glissières, mais elle se désactive lorsque tu accélères. N'oublie pas de ralentir si tu veux prendre un auto-stoppeur.");
			textTable.Add("sp_INSTRUCTIONS_1", "Presiona el acelerador si quieres ir más rápido. Al conducir rápido se desactiva la conducción asistida que impide que te choques contra otros coches o contenciones. Desacelera si quieres recoger autoestopistas.");
			textTable.Add("ge_INSTRUCTIONS_1", "Drücke Beschleunigen, wenn du ein wenig schneller fahren willst. Während du schnell fährst gibt es keinen Fahrassistenten, der dich davon abhält, andere Fahrzeuge oder die Leitplanke zu rammen. Fahre langsamer, um Anhalter mitzunehmen.");
			textTable.Add("ru_INSTRUCTIONS_1", "Жмите на газ, если хотите набрать скорость. При быстрой езде вы полностью управляете машиной и рискуете врезаться в другие машины или отбойник. Так же вам нужно притормаживать, если хотите подобрать попутчика. ");
			
			textTable.Add("en_INSTRUCTIONS_2_TITLE", "Press [xxx] and [yyy] to turn left and right");
			textTable.Add("it_INSTRUCTIONS_2_TITLE", "Premi [xxx] e [yyy] per girare a destra e sinistra");
			textTable.Add("fr_INSTRUCTIONS_2_TITLE", "Appuie sur [xxx] et [yyy] pour diriger la voiture");
			textTable.Add("sp_INSTRUCTIONS_2_TITLE", "Presiona [xxx] y [yyy] para girar a izq. y dcha.");
			textTable.Add("ge_INSTRUCTIONS_2_TITLE", "Drücke [xxx] und [yyy] zum Lenken");
			textTable.Add("ru_INSTRUCTIONS_2_TITLE", "Нажимайте [xxx] или [yyy] для поворотов");
			
			textTable.Add("en_INSTRUCTIONS_2_TITLE_CONSOLE", "Use [xxx] to turn left and right");
			textTable.Add("it_INSTRUCTIONS_2_TITLE_CONSOLE", "Usa [xxx] per girare a destra e sinistra");
			textTable.Add("fr_INSTRUCTIONS_2_TITLE_CONSOLE", "Utilise [xxx] pour tourner à droite ou à gauche");
			textTable.Add("sp_INSTRUCTIONS_2_TITLE_CONSOLE", "Utiliza [xxx] para girar a izquierda y derecha.");
			textTable.Add("ge_INSTRUCTIONS_2_TITLE_CONSOLE", "Benutze [xxx], um nach links und rechts zu lenken");
			textTable.Add("ru_INSTRUCTIONS_2_TITLE_CONSOLE", "Используйте [xxx] или [yyy] для поворотов");
			
			textTable.Add("en_INSTRUCTIONS_2", "You can steer at any time to avoid traffic or to choose a direction at a fork. If you are not steering – nor driving fast – your car will automatically follow the road and allow you to concentrate on the conversations.");
			textTable.Add("it_INSTRUCTIONS_2", "Puoi sterzare in ogni momento per evitare il traffico o per prendere una direzione a un bivio. Se non stai sterzando o andando veloce la macchina seguirà automaticamente la direzione della strada, lasciandoti concentrare sulle conversazioni.");
			textTable.Add("fr_INSTRUCTIONS_2", "Tu peux tourner pour éviter la circulation ou choisir une autre direction à un embranchement. Si tu n'es pas en train de tourner - ni en vitesse accélérée - ta voiture suivra naturellement la route pour te permettre de te concentrer sur la conversation.");
			textTable.Add("sp_INSTRUCTIONS_2", "Puedes virar en cualquier momento para evitar el tráfico o para seleccionar una dirección en un cruce. Si no estás girando—ni yendo rápido—el coche seguirá automáticamente la dirección de la carretera para que puedas concentrarte en las conversaciones.");
			textTable.Add("ge_INSTRUCTIONS_2", "Du kannst jederzeit lenken, um Verkehr auszuweichen oder an einer Kreuzung abzubiegen. Wenn du nicht lenkst - oder schnell fährst - folgt dein Auto automatisch der Straße und ermöglicht es dir, dich auf die Gespräche zu konzentrieren.");
			textTable.Add("ru_INSTRUCTIONS_2", "Если вы ведете машину самостоятельно, то можете лавировать в потоке или выбирать поворот на развилке. Если же вы не ведете или едете медленно, круиз-контроль сам выберет направление движения - вам останется только разговаривать с попутчиками. ");
			
			textTable.Add("en_INSTRUCTIONS_3_TITLE", "Press [xxx] or [yyy] to choose dialogue options");
			textTable.Add("it_INSTRUCTIONS_3_TITLE", "Premi [xxx] o [yyy] per scegliere i dialoghi");
			textTable.Add("fr_INSTRUCTIONS_3_TITLE", "Options de dialogue : appuie sur [xxx] ou [yyy]");
			textTable.Add("sp_INSTRUCTIONS_3_TITLE", "Presiona [xxx] o [yyy] para elegir los diálogos.");
			textTable.Add("ge_INSTRUCTIONS_3_TITLE", "Drücke [xxx] oder [yyy], um Dialoge zu wählen");
			textTable.Add("ru_INSTRUCTIONS_3_TITLE", "Нажимайте [xxx] или [yyy] для выбора реплик");
			
			textTable.Add("en_INSTRUCTIONS_3_TITLE_CONSOLE", "Use [xxx] or [yyy] to choose dialogue options");
			textTable.Add("it_INSTRUCTIONS_3_TITLE_CONSOLE", "Usa [xxx] o [yyy] per scegliere i dialoghi");
			textTable.Add("fr_INSTRUCTIONS_3_TITLE_CONSOLE", "Options de dialogue : utilise [xxx] ou [yyy]");
			textTable.Add("sp_INSTRUCTIONS_3_TITLE_CONSOLE", "Utiliza [xxx] o [yyy] para elegir los diálogos.");
			textTable.Add("ge_INSTRUCTIONS_3_TITLE_CONSOLE", "Benutze [xxx] oder [yyy], um Dialoge zu wählen");
			textTable.Add("ru_INSTRUCTIONS_3_TITLE_CONSOLE", "Используйте [xxx] или [yyy] для выбора реплик");
			
			textTable.Add("en_INSTRUCTIONS_3", "Whenever prompted with the black speech bubble you have a few seconds to choose what Lella will say to the other characters. Silence is always an option, with consequences.  ");
			textTable.Add("it_INSTRUCTIONS_3", "Ogni volta che compare il fumetto nero di conversazione hai qualche secondo per scegliere cosa Lella dirà agli altri personaggi. Il silenzio è sempre un'opzione, con le sue conseguenze.");
			textTable.Add("fr_INSTRUCTIONS_3", "À chaque fois que la bulle noire apparaît, tu as quelques secondes pour choisir ce que Lella va répondre aux autres personnages. Le silence peut toujours être une option, mais il a des conséquences. ");
			textTable.Add("sp_INSTRUCTIONS_3", "Cada vez que aparezca el globo de diálogo negro tienes algunos segundos para elegir que dirá Lella a los otros personajes. El silencio es siempre una opción, que tiene sus consecuencias.");
			textTable.Add("ge_INSTRUCTIONS_3", "Wann immer eine schwarze Sprechblase auftaucht, hast du ein paar Sekunden, um auszuwählen, wie Lella den anderen Charakteren antworten soll. Schweigen ist immer möglich - aber auch das hat Konsequenzen.");
			textTable.Add("ru_INSTRUCTIONS_3", "Черные пузыри с текстом - варианты ответов Леллы в разговоре с попутчиками. У вас есть всего несколько секунд на выбор. Можно и промолчать, но тогда без последсвий не обойтись.");
			
			//Intro-Credits
			textTable.Add("en_Language", "Language");
			textTable.Add("it_Language", "Lingua");
			textTable.Add("fr_Language", "Langue");
			textTable.Add("sp_Language", "Idioma");
			textTable.Add("ge_Language", "Sprache");
			textTable.Add("ru_Language", "Язык");

			textTable.Add("en_New game", "NEW GAME");
			textTable.Add("it_New game", "NUOVA PARTITA");
			textTable.Add("fr_New game", "NOUVELLE PARTIE");
			textTable.Add("sp_New game", "PARTIDA NUEVA");
			textTable.Add("ge_New game", "NEUES SPIEL");
			textTable.Add("ru_New game", "НОВАЯ ИГРА");
			
			textTable.Add("en_Night mode", "NIGHT MODE");
			textTable.Add("it_Night mode", "MODALITÀ NOTTE");
			textTable.Add("fr_Night mode", "MODE NUIT");
			textTable.Add("sp_Night mode", "MODALIDAD NOCTURNA");
			textTable.Add("ge_Night mode", "NACHTMODUS");
			textTable.Add("ru_Night mode", "НОЧНОЙ РЕЖИМ");
			
			textTable.Add("en_How to play", "How To Play");
			textTable.Add("it_How to play", "Come Si Gioca");
			textTable.Add("fr_How to play", "Comment Jouer");
			textTable.Add("sp_How to play", "Cómo se juega ");
			textTable.Add("ge_How to play", "Spielanleitung");
			textTable.Add("ru_How to play", "Обучение");
			
			textTable.Add("en_Options", "OPTIONS");
			textTable.Add("it_Options", "OPZIONI");
			textTable.Add("fr_Options", "OPTIONS");
			textTable.Add("sp_Options", "OPCIONES");
			textTable.Add("ge_Options", "OPTIONEN");
			textTable.Add("ru_Options", "НАСТРОЙКИ");
			
			textTable.Add("en_Credits", "CREDITS");
			textTable.Add("it_Credits", "CREDITS");
			textTable.Add("fr_Credits", "CRÉDITS");
			textTable.Add("sp_Credits", "CRÉDITOS");
			textTable.Add("ge_Credits", "CREDITS");
			textTable.Add("ru_Credits", "СОЗДАТЕЛИ");
			
			
			textTable.Add("en_Mainmenu", "MAIN MENU");
			textTable.Add("it_Mainmenu", "MENU PRINCIPALE");
			textTable.Add("fr_Mainmenu", "MENU PRINCIPAL");
			textTable.Add("sp_Mainmenu", "MENÚ PRINCIPAL");
			textTable.Add("ge_Mainmenu", "HAUPTMENÜ");
			textTable.Add("ru_Mainmenu", "ГЛАВНОЕ МЕНЮ");
			
			
			textTable.Add("en_ModeBlackWhite", "B&W Mode");
			textTable.Add("it_ModeBlackWhite", "Modalità B/N");
			textTable.Add("fr_ModeBlackWhite", "Mode N / B");
			textTable.Add("sp_ModeBlackWhite", "Modalida B / N");
			textTable.Add("ge_ModeBlackWhite", "S&W-Modus");
			textTable.Add("ru_ModeBlackWhite", "Режим Ч/Б");
			
			textTable.Add("en_Mode1978", "1978 Mode");
			textTable.Add("it_Mode1978", "Modalità 1978");
			textTable.Add("fr_Mode1978", "Mode 1978");
			textTable.Add("sp_Mode1978", "Modalidad 1978");
			textTable.Add("ge_Mode1978", "1978-Modus");
			textTable.Add("ru_Mode1978", "Режим 1978 года");
			
			textTable.Add("en_Map", "Map");
			textTable.Add("it_Map", "Mappa");
			textTable.Add("fr_Map", "Carte");
			textTable.Add("sp_Map", "Mapa");
			textTable.Add("ge_Map", "Karte");
			textTable.Add("ru_Map", "Карта");
			
			
			textTable.Add("en_ModeScenic", "Scenic Mode");
			textTable.Add("it_ModeScenic", "Modalità scenica");
			textTable.Add("fr_ModeScenic", "Mode Scénique");
			textTable.Add("sp_ModeScenic", "Modalidad Escénica");
			textTable.Add("ge_ModeScenic", "Malerischer Modus");
			textTable.Add("ru_ModeScenic", "Сценический режим");
			
			textTable.Add("en_Extra", "EXTRAS");
			textTable.Add("it_Extra", "EXTRA");
			textTable.Add("fr_Extra", "EXTRAS");
			textTable.Add("sp_Extra", "EXTRAS");
			textTable.Add("ge_Extra", "EXTRAS");
			textTable.Add("ru_Extra", "ДОП.МАТЕРИАЛЫ");
			
			
			textTable.Add("en_Places", "Places");
			textTable.Add("it_Places", "Luoghi");
			textTable.Add("fr_Places", "Lieux");
			textTable.Add("sp_Places", "Lugares");
			textTable.Add("ge_Places", "Orte");
			textTable.Add("ru_Places", "Места");
			
			textTable.Add("en_People", "People");
			textTable.Add("it_People", "Persone");
			textTable.Add("fr_People", "Personnes");
			textTable.Add("sp_People", "Personas");
			textTable.Add("ge_People", "Leute");
			textTable.Add("ru_People", "Люди");
			
			textTable.Add("en_Events", "Events");
			textTable.Add("it_Events", "Eventi");
			textTable.Add("fr_Events", "Événements");
			textTable.Add("sp_Events", "Acontecimientos");
			textTable.Add("ge_Events", "Geschehen");
			textTable.Add("ru_Events", "События");
			
			textTable.Add("en_Other", "Other");
			textTable.Add("it_Other", "Altro");
			textTable.Add("fr_Other", "Plus");
			textTable.Add("sp_Other", "Más");
			textTable.Add("ge_Other", "Andere");
			textTable.Add("ru_Other", "Другое");
			
			textTable.Add("en_All", "All");
			textTable.Add("it_All", "Tutti");
			textTable.Add("fr_All", "Tous");
			textTable.Add("sp_All", "Todos");
			textTable.Add("ge_All", "Alle");
			textTable.Add("ru_All", "Все");
			
			textTable.Add("en_ExcerptFromWikipedia", "Excerpt from Wikipedia, learn more on");
			textTable.Add("it_ExcerptFromWikipedia", "Tratto da Wikipedia, più informazioni su");
			textTable.Add("fr_ExcerptFromWikipedia", "Extrait de Wikipedia. Pour en savoir plus: ");
			textTable.Add("sp_ExcerptFromWikipedia", "Extracto de Wikipedia. Aprenda más en:");
			textTable.Add("ge_ExcerptFromWikipedia", "Auszug aus Wikipedia. Erfahre mehr auf");
			textTable.Add("ru_ExcerptFromWikipedia", "Отрывок из Википедии, узнайте больше по ссылке");
			
			textTable.Add("en_Yes", "Yes");
			textTable.Add("it_Yes", "Sí");
			textTable.Add("fr_Yes", "Oui");
			textTable.Add("sp_Yes", "Sí");
			textTable.Add("ge_Yes", "Ja");
			textTable.Add("ru_Yes", "Да");
			
			textTable.Add("en_No", "No");
			textTable.Add("it_No", "No");
			textTable.Add("fr_No", "Non");
			textTable.Add("sp_No", "No");
			textTable.Add("ge_No", "Nein");
			textTable.Add("ru_No", "Нет");
			
			textTable.Add("en_Erase", "DELETE SAVED DATA");
			textTable.Add("it_Erase", "CANCELLA SALVATAGGI");
			textTable.Add("fr_Erase", "EFFACER SAUVEGARDE");
			textTable.Add("sp_Erase", "ELIMINAR GUARDADO");
			textTable.Add("ge_Erase", "SPIELSTAND LÖSCHEN");
			textTable.Add("ru_Erase", "УДАЛИТЬ СОХРАНЕНИЯ");
			
			textTable.Add("en_QuestionErase", "ARE YOU SURE YOU WANT DELETE ALL SAVED DATA?");
			textTable.Add("it_QuestionErase", "SEI SICURO DI VOLER CANCELLARE I SALVATAGGI?");
			textTable.Add("fr_QuestionErase", "ES-TU SÛR DE VOULOIR EFFACER LES SAUVEGARDES?");
			textTable.Add("sp_QuestionErase", "¿ESTÁS SEGURO DE QUERER ELIMINAR LO GUARDADO?");
			textTable.Add("ge_QuestionErase", "WILLST DU WIRKLICH ALLE SPEICHERDATEN LÖSCHEN?");
			textTable.Add("ru_QuestionErase", "ВЫ УВЕРЕНЫ, ЧТО ХОТИТЕ УДАЛИТЬ СОХРАНЕНИЯ?");
			
			textTable.Add("en_PageHowToPlay", "PAGE %1%");
			textTable.Add("it_PageHowToPlay", "PAGINA %1%");
			textTable.Add("fr_PageHowToPlay", "PAGE %1%");
			textTable.Add("sp_PageHowToPlay", "PÁGINA %1%");
			textTable.Add("ge_PageHowToPlay", "SEITE %1%");
			textTable.Add("ru_PageHowToPlay", "СТРАНИЦА %1%");
			
			textTable.Add("en_Apply", "APPLY");
			textTable.Add("it_Apply", "APPLICA");
			textTable.Add("fr_Apply", "APPLIQUER");
			textTable.Add("sp_Apply", "APLICAR");
			textTable.Add("ge_Apply", "ANWENDEN");
			textTable.Add("ru_Apply", "ПРИМЕНИТЬ");
			
			textTable.Add("en_ConfirmApply", "ARE YOU SURE YOU WANT TO APPLY THE CHANGES?");
			textTable.Add("it_ConfirmApply", "SEI SICURO DI VOLER APPLICARE LE MODIFICHE?");
			textTable.Add("fr_ConfirmApply", "ES-TU SÛR DE VOULOIR APPLIQUER LES MODIFICATIONS?");
			textTable.Add("sp_ConfirmApply", "¿ESTÁS SEGURO DE QUERER APLICAR LOS CAMBIOS?");
			textTable.Add("ge_ConfirmApply", "WILLST DU DIE ÄNDERUNGEN WIRKLICH ANWENDEN??");
			textTable.Add("ru_ConfirmApply", "ВЫ УВЕРЕНЫ, ЧТО ХОТИТЕ ПРИМЕНИТЬ ИЗМЕНЕНИЯ?");
			
			textTable.Add("en_Exit", "EXIT");
			textTable.Add("it_Exit", "ESCI");
			textTable.Add("fr_Exit", "QUITTER");
			textTable.Add("sp_Exit", "SALIR");
			textTable.Add("ge_Exit", "ENDE");
			textTable.Add("ru_Exit", "ВЫХОД");
			
			textTable.Add("en_ConfirmExit", "ARE YOU SURE YOU WANT TO QUIT THE GAME?");
			textTable.Add("it_ConfirmExit", "SEI SICURO DI VOLER CHIUDERE L'APPLICAZIONE?");
			textTable.Add("fr_ConfirmExit", "ES-TU SÛR DE VOULOIR FERMER L'APPLICATION? ");
			textTable.Add("sp_ConfirmExit", "¿ESTÁS SEGURO DE QUERER ABANDONAR EL JUEGO?");
			textTable.Add("ge_ConfirmExit", "WILLST DU DAS SPIEL WIRKLICH BEENDEN?");
			textTable.Add("ru_ConfirmExit", "ВЫ УВЕРЕНЫ, ЧТО ХОТИТЕ ВЫЙТИ?");
			
			textTable.Add("en_EditControl", "EDIT CONTROLS");
			textTable.Add("it_EditControl", "MODIFICA COMANDI");
			textTable.Add("fr_EditControl", "MODIFIER COMMANDES");
			textTable.Add("sp_EditControl", "MODIFICA COMANDOS");
			textTable.Add("ge_EditControl", "STEUERUNG BEARBEITEN");
			textTable.Add("ru_EditControl", "ИЗМЕНИТЬ УПРАВЛЕНИЕ");
			
			textTable.Add("en_Resolution", "Resolution");
			textTable.Add("it_Resolution", "Risoluzione");
			textTable.Add("fr_Resolution", "Résolution");
			textTable.Add("sp_Resolution", "Resolución");
			textTable.Add("ge_Resolution", "Auflösung");
			textTable.Add("ru_Resolution", "Разрешение");
			
			textTable.Add("en_Quality", "Quality");
			textTable.Add("it_Quality", "Qualità");
			textTable.Add("fr_Quality", "QUALITÉ");
			textTable.Add("sp_Quality", "Calidad");
			textTable.Add("ge_Quality", "Qualität");
			textTable.Add("ru_Quality", "Качество");
			
			textTable.Add("en_Music Volume", "Music Volume");
			textTable.Add("it_Music Volume", "Volume Musiche");
			textTable.Add("fr_Music Volume", "Volume Musique");
			textTable.Add("sp_Music Volume", "Volumen Música");
			textTable.Add("ge_Music Volume", "Musiklautstärke");
			textTable.Add("ru_Music Volume", "Громкость музыки");
			
			textTable.Add("en_SFX Volume", "SFX Volume");
			textTable.Add("it_SFX Volume", "Volume Effetti");
			textTable.Add("fr_SFX Volume", "Volume SFX");
			textTable.Add("sp_SFX Volume", "Volumen Efectos");
			textTable.Add("ge_SFX Volume", "Effektlautstärke");
			textTable.Add("ru_SFX Volume", "Громкость эффектов");
			
			
			textTable.Add("en_VSync", "VSYNC");
			textTable.Add("it_VSync", "VSYNC");
			textTable.Add("fr_VSync", "VSYNC");
			textTable.Add("sp_VSync", "VSYNC");
			textTable.Add("ge_VSync", "VSYNC");
			textTable.Add("ru_VSync", "VSYNC");
			
			textTable.Add("en_Fullscreen", "Fullscreen");
			textTable.Add("it_Fullscreen", "Schermo Intero");
			textTable.Add("fr_Fullscreen", "Plein Écran");
			textTable.Add("sp_Fullscreen", "Pantalla Completa");
			textTable.Add("ge_Fullscreen", "Vollbild");
			textTable.Add("ru_Fullscreen", "Полный экран");
			
			textTable.Add("en_ChooseYourCar", "Choose your car");
			textTable.Add("it_ChooseYourCar", "Scegli vettura");
			textTable.Add("fr_ChooseYourCar", "Choisis ta voiture");
			textTable.Add("sp_ChooseYourCar", "Elige Coche");
			textTable.Add("ge_ChooseYourCar", "Wähle dein Auto");
			textTable.Add("ru_ChooseYourCar", "Выберите машину");
			
			textTable.Add("en_Overscan", "Overscan");
			textTable.Add("it_Overscan", "Overscan");
			textTable.Add("fr_Overscan", "Surbalayage");
			textTable.Add("sp_Overscan", "Overscan");
			textTable.Add("ge_Overscan", "Overscan");
			textTable.Add("ru_Overscan", "Развертка");
			
			textTable.Add("en_StartGame", "START GAME");
			textTable.Add("it_StartGame", "INIZIA GIOCO");
			textTable.Add("fr_StartGame", "COMMENCER LA PARTIE");
			textTable.Add("sp_StartGame", "COMIENZA LA PARTIDA");
			textTable.Add("ge_StartGame", "SPIEL STARTEN");
			textTable.Add("ru_StartGame", "НАЧАТЬ ИГРУ");
			
			textTable.Add("en_StartFrom", "Start From:");
			textTable.Add("it_StartFrom", "Parti Da:");
			textTable.Add("fr_StartFrom", "Commencer De:");
			textTable.Add("sp_StartFrom", "Comienzas Desde:");
			textTable.Add("ge_StartFrom", "Starte von:");
			textTable.Add("ru_StartFrom", "Начать с:");
			
			textTable.Add("en_QualityLow", "Low");
			textTable.Add("it_QualityLow", "Bassa");
			textTable.Add("fr_QualityLow", "Basse");
			textTable.Add("sp_QualityLow", "Baja");
			textTable.Add("ge_QualityLow", "Niedrig");
			textTable.Add("ru_QualityLow", "Низкие");
			
			textTable.Add("en_QualityMedium", "Medium");
			textTable.Add("it_QualityMedium", "Media");
			textTable.Add("fr_QualityMedium", "Moyenne");
			textTable.Add("sp_QualityMedium", "Media");
			textTable.Add("ge_QualityMedium", "Mittel");
			textTable.Add("ru_QualityMedium", "Средние");
			
			textTable.Add("en_QualityHigh", "High");
			textTable.Add("it_QualityHigh", "Alta");
			textTable.Add("fr_QualityHigh", "Haute");
			textTable.Add("sp_QualityHigh", "Alta");
			textTable.Add("ge_QualityHigh", "Hoch");
			textTable.Add("ru_QualityHigh", "Высокие");
			
			
			textTable.Add("en_Loading", "loading...");
			textTable.Add("it_Loading", "caricando...");
			textTable.Add("fr_Loading", "chargement en cours...");
			textTable.Add("sp_Loading", "cargando...");
			textTable.Add("ge_Loading", "lädt...");
			textTable.Add("ru_Loading", "загрузка...");
			
			
			textTable.Add("en_LoadRetry", "retry to load the save data");
			textTable.Add("it_LoadRetry", "riprova a caricare i salvataggi");
			textTable.Add("fr_LoadRetry", "réessaye de charger les sauvegardes");
			textTable.Add("sp_LoadRetry", "Intenta cargar de nuevo las partidas guardadas");
			textTable.Add("ge_LoadRetry", "versuch, die Speicherdaten erneut zu laden");
			textTable.Add("ru_LoadRetry", "попробуйте заново загрузить сохранение");
			
			textTable.Add("en_LoadDelete", "delete the save data");
			textTable.Add("it_LoadDelete", "cancella i salvataggi");
			textTable.Add("fr_LoadDelete", "supprime les sauvegardes");
			textTable.Add("sp_LoadDelete", "elimina las partidas guardadas");
			textTable.Add("ge_LoadDelete", "Speicherdaten löschen");
			textTable.Add("ru_LoadDelete", "удалить сохранение");
			
			textTable.Add("en_LoadNewSave", "create new save data");
			textTable.Add("it_LoadNewSave", "crea un nuovo salvataggio");
			textTable.Add("fr_LoadNewSave", "crée une nouvelle sauvegarde");
			textTable.Add("sp_LoadNewSave", "guarda nuevos datos");
			textTable.Add("ge_LoadNewSave", "neue Speicherdaten erstellen");
			textTable.Add("ru_LoadNewSave", "создать новое сохранение");
			
			
			textTable.Add("en_LoadFreeSpace", "no data found, create new data?");
			textTable.Add("it_LoadFreeSpace", "nessun dato trovato, vuoi creare un nuovo salvataggio?");
			textTable.Add("fr_LoadFreeSpace", "aucune donnée trouvée, tu veux créer une nouvelle sauvegarde?");
			textTable.Add("sp_LoadFreeSpace", "no se ha encontrado\u00A0ninguna partida guardada ¿quieres volver a guardar?");
			textTable.Add("ge_LoadFreeSpace", "keine Daten gefunden, neue Daten erstellen?");
			textTable.Add("ru_LoadFreeSpace", "файл не найден, создать новый?");
			
			
			textTable.Add("en_LoadDataCorrupted", "save data are corrupted");
			textTable.Add("it_LoadDataCorrupted", "i dati di salvataggio sono corrotti");
			textTable.Add("fr_LoadDataCorrupted", "les données sauvegardées sont corrompues");
			textTable.Add("sp_LoadDataCorrupted", "datos corruptos ");
			textTable.Add("ge_LoadDataCorrupted", "Speicherdaten sind beschädigt");
			textTable.Add("ru_LoadDataCorrupted", "сохранение повреждено");
			
			textTable.Add("en_Press", "Press");
			textTable.Add("it_Press", "Premi");
			textTable.Add("fr_Press", "Appuyez");
			textTable.Add("sp_Press", "Pulsa");
			textTable.Add("ge_Press", "Drücke");
			textTable.Add("ru_Press", "Нажмите");
			
			textTable.Add("en_ToStart", "to start");
			textTable.Add("it_ToStart", "per iniziare");
			textTable.Add("fr_ToStart", "pour commencer");
			textTable.Add("sp_ToStart", "para iniciar");
			textTable.Add("ge_ToStart", "um zu starten");
			textTable.Add("ru_ToStart", "для начала");
			
			
			textTable.Add("en_SelectUser", "Select user");
			textTable.Add("it_SelectUser", "Seleziona utente");
			textTable.Add("fr_SelectUser", "Sélectionnez l'utilisateur");
			textTable.Add("sp_SelectUser", "Selecciona usuario");
			textTable.Add("ge_SelectUser", "Benutzer wählen");
			textTable.Add("ru_SelectUser", "Выбрать пользователя");
			
			
			textTable.Add("en_ControllerDisconnectedExplanation", "Please reconnect the wireless controller.");
			textTable.Add("it_ControllerDisconnectedExplanation", "Per favore ricollega il controller wireless");
			textTable.Add("fr_ControllerDisconnectedExplanation", "S'il vous plaît, reconnectez la manette sans fil");
			textTable.Add("sp_ControllerDisconnectedExplanation", "Por favor, vuelve a conectar el controller wireless");
			textTable.Add("ge_ControllerDisconnectedExplanation", "Bitte schließe den drahtlosen Controller erneut an.");
			textTable.Add("ru_ControllerDisconnectedExplanation", "Пожалуйста, повторно подключите беспроводной геймпад.");
			
			
			textTable.Add("en_NoUserLoginedAtStartup", "No user signed in. You can play but no progress will be saved.");
			textTable.Add("it_NoUserLoginedAtStartup", "Nessun utente si è collegato. Puoi continuare a giocare, ma i tuoi progressi non saranno salvati.");
			textTable.Add("fr_NoUserLoginedAtStartup", "Aucun utilisateur est connecté. Vous pouvez continuer votre jeu, mais vos progrès ne seront pas enregistrés.");
			textTable.Add("sp_NoUserLoginedAtStartup", "No se conectó ningún usuario. Puedes seguir jugando, pero tus progresos no serán guardados");
			textTable.Add("ge_NoUserLoginedAtStartup", "Kein Benutzer angemeldet. Du kannst spielen, aber dein Fortschritt wird nicht gespeichert.");
			textTable.Add("ru_NoUserLoginedAtStartup", "Вы не зашли в профиль. Вы будете играть без сохранения прогресса.");
			
			
			textTable.Add("en_Continue", "Continue");
			textTable.Add("it_Continue", "Continua");
			textTable.Add("fr_Continue", "Continuez ");
			textTable.Add("sp_Continue", "Continua");
			textTable.Add("ge_Continue", "Fortsetzen");
			textTable.Add("ru_Continue", "Продолжить");
			
			textTable.Add("en_Signin", "Sign in");
			textTable.Add("it_Signin", "Ricollegati");
			textTable.Add("fr_Signin", "Connectez-vous");
			textTable.Add("sp_Signin", "Vuelve a conectarte");
			textTable.Add("ge_Signin", "Anmelden");
			textTable.Add("ru_Signin", "Войти");
			
			
			textTable.Add("en_LogoutAccidentally", "You have been signed out. Sign in or all progress will not be saved.");
			textTable.Add("it_LogoutAccidentally", "Ti sei disconnesso. Ricollegati o i tuoi progressi non saranno salvati.");
			textTable.Add("fr_LogoutAccidentally", "Vous êtes déconnecté. Connectez-vous ou vos progrès ne seront pas enregistrés.");
			textTable.Add("sp_LogoutAccidentally", "Estás desconectado. Vuelve a conectarte o tus progresos no serán guardados.");
			textTable.Add("ge_LogoutAccidentally", "Du wurdest abgemeldet. Melde dich an, oder dein Fortschritt wird nicht gespeichert.");
			textTable.Add("ru_LogoutAccidentally", "Вы не вошли в свой профиль. Зайдите, или ваше прохождение не будет сохраняться.");
			
			textTable.Add("en_LogoutStarted", "You are signing out...");
			textTable.Add("it_LogoutStarted", "Ti stai disconnettendo...");
			textTable.Add("fr_LogoutStarted", "Vous êtes en train de vous déconnecter...");
			textTable.Add("sp_LogoutStarted", "Te estás desconectando…");
			textTable.Add("ge_LogoutStarted", "Du meldest dich ab...");
			textTable.Add("ru_LogoutStarted", "Вы выходите из профиля...");
			
			
			textTable.Add("en_CallAccountPicker", "Changing the active user can result in data loss.");
			textTable.Add("it_CallAccountPicker", "Cambiare l'utente attivo può causare perdita di dati.");
			textTable.Add("fr_CallAccountPicker", "Modification de l'utilisateur actif peut entraîner une perte de données.");
			textTable.Add("sp_CallAccountPicker", "Cambiar de usuario activo puede provocar la pérdida de datos.");
			textTable.Add("ge_CallAccountPicker", "Den aktiven Benutzer zu ändern kann Datenverluste verursachen.");
			textTable.Add("ru_CallAccountPicker", "Смена активного пользователя может повлечь за собой потерю данных.");
			
			textTable.Add("en_CancelAccountPicker", "Cancel");
			textTable.Add("it_CancelAccountPicker", "Annulla");
			textTable.Add("fr_CancelAccountPicker", "Annuler");
			textTable.Add("sp_CancelAccountPicker", "Cancelar");
			textTable.Add("ge_CancelAccountPicker", "Abbruch");
			textTable.Add("ru_CancelAccountPicker", "Отменить");
			
			
			
			textTable.Add("en_PublishedBy", "Published by");
			textTable.Add("it_PublishedBy", "Pubblicato da");
			textTable.Add("fr_PublishedBy", "Publié par");
			textTable.Add("sp_PublishedBy", "Publicado por");
			textTable.Add("ge_PublishedBy", "Herausgegeben von");
			textTable.Add("ru_PublishedBy", "Издано");
			
			textTable.Add("en_Disclaimer", "All characters appearing in this work are fictitious.\nAny resemblance to real persons, living or dead, is purely coincidental.");
			textTable.Add("it_Disclaimer", "Tutti personaggi di questo gioco sono opera di finzione. Ogni riferimento a persone esistenti o a fatti realmente accaduti è puramente casuale.");
			textTable.Add("fr_Disclaimer", "Les personnages et les situations de ce récit étant purement fictifs, toute ressemblance avec des personnes ou des situations existantes ou ayant existé ne saurait être que fortuite.");
			textTable.Add("sp_Disclaimer", "Todos los personajes y hechos de este juego son ficticios.\nCualquier parecido con la realidad es pura coincidencia.");
			textTable.Add("ge_Disclaimer", "Alle in Charaktere in diesem Werk sind fiktional.\nJegliche Ähnlichkeit mit realen Personen, tot oder lebendig, ist rein zufällig.");
			textTable.Add("ru_Disclaimer", "Все персонажи данного произведения являются вымышленными. Любое совпадение с реальными людьми, ныне живущими или умершими, является случайным.");
			
			textTable.Add("en_CR_ART", "Art Direction");
			textTable.Add("it_CR_ART", "Direzione Artistica");
			textTable.Add("fr_CR_ART", "Direction Artistique");
			textTable.Add("sp_CR_ART", "Dirección Artística");
			textTable.Add("ge_CR_ART", "Art Direction");
			textTable.Add("ru_CR_ART", "Режиссура");
			
			textTable.Add("en_CR_STORY", "Story and Dialogue");
			textTable.Add("it_CR_STORY", "Storia e Dialoghi");
			textTable.Add("fr_CR_STORY", "Histoire et Dialogues");
			textTable.Add("sp_CR_STORY", "Historia y Diálogos");
			textTable.Add("ge_CR_STORY", "Geschichte und Dialoge");
			textTable.Add("ru_CR_STORY", "Сюжет и диалоги");
			
			textTable.Add("en_CR_DSYS", "Dialogue System");
			textTable.Add("it_CR_DSYS", "Sistema di Dialogo");
			textTable.Add("fr_CR_DSYS", "Système de Dialogue");
			textTable.Add("sp_CR_DSYS", "Sistema de Diálogo");
			textTable.Add("ge_CR_DSYS", "Dialogsystem");
			textTable.Add("ru_CR_DSYS", "Система диалогов");
			
			textTable.Add("en_CR_ENVART", "Environment Art");
			textTable.Add("it_CR_ENVART", "Environment Art");
			textTable.Add("fr_CR_ENVART", "Environment Art");
			textTable.Add("sp_CR_ENVART", "Environment Art");
			textTable.Add("ge_CR_ENVART", "Environment Art");
			textTable.Add("ru_CR_ENVART", "Дизайн окружения");
			
			textTable.Add("en_CR_ILLUS", "Illustrations");
			textTable.Add("it_CR_ILLUS", "Illustrazioni");
			textTable.Add("fr_CR_ILLUS", "Déssins");
			textTable.Add("sp_CR_ILLUS", "Ilustraciones");
			textTable.Add("ge_CR_ILLUS", "Illustrationen");
			textTable.Add("ru_CR_ILLUS", "Художник");
			
			textTable.Add("en_CR_RM", "Release Manager");
			textTable.Add("it_CR_RM", "Release Manager");
			textTable.Add("fr_CR_RM", "Release Manager");
			textTable.Add("sp_CR_RM", "Release Manager");
			textTable.Add("ge_CR_RM", "Release Manager");
			textTable.Add("ru_CR_RM", "Менеджер релизов");
			
			textTable.Add("en_CR_MUSIC", "Music");
			textTable.Add("it_CR_MUSIC", "Musiche");
			textTable.Add("fr_CR_MUSIC", "Musique");
			textTable.Add("sp_CR_MUSIC", "Música");
			textTable.Add("ge_CR_MUSIC", "Musik");
			textTable.Add("ru_CR_MUSIC", "Музыка");
			
			textTable.Add("en_CR_SFX", "Sound Design");
			textTable.Add("it_CR_SFX", "Effetti Sonori");
			textTable.Add("fr_CR_SFX", "Création Sonore");
			textTable.Add("sp_CR_SFX", "Efectos Sonoros");
			textTable.Add("ge_CR_SFX", "Sound Design");
			textTable.Add("ru_CR_SFX", "Звуковой дизайн");
			
			textTable.Add("en_CR_DIR", "Directed by");
			textTable.Add("it_CR_DIR", "Diretto da");
			textTable.Add("fr_CR_DIR", "Réalisé par");
			textTable.Add("sp_CR_DIR", "Dirigido por");
			textTable.Add("ge_CR_DIR", "Directed by");
			textTable.Add("ru_CR_DIR", "Игра авторства");
			
			
			textTable.Add("en_CAR_COLOR_1", "Press [XXX] or [YYY] to change car color.");
			textTable.Add("it_CAR_COLOR_1", "Premi i tasti [XXX] o [YYY] per cambiare colore.");
			textTable.Add("fr_CAR_COLOR_1", "Appuie sur [XXX] ou [YYY] pour changer la couleur.");
			textTable.Add("sp_CAR_COLOR_1", "Presiona [XXX] o [YYY] para cambiar de color.");
			textTable.Add("ge_CAR_COLOR_1", "Drücke [XXX] oder [YYY], um die Farbe zu ändern.");
			textTable.Add("ru_CAR_COLOR_1", "Нажмите [XXX] или [YYY] для смены цвета машины.");
			
			textTable.Add("en_CAR_COLOR_1_CONSOLE", "Use [XXX] or [YYY] to change car color.");
			textTable.Add("it_CAR_COLOR_1_CONSOLE", "Usa [XXX] o [YYY] per cambiare colore.");
			textTable.Add("fr_CAR_COLOR_1_CONSOLE", "Utilise [XXX] ou [YYY] pour changer la couleur.");
			textTable.Add("sp_CAR_COLOR_1_CONSOLE", "Utiliza [XXX] o [YYY] para cambiar de color.");
			textTable.Add("ge_CAR_COLOR_1_CONSOLE", "Benutze [XXX] oder [YYY], um die Farbe zu ändern.");
			textTable.Add("ru_CAR_COLOR_1_CONSOLE", "Используйте [XXX] или [YYY] для смены цвета.");
			
			textTable.Add("en_CAR_COLOR_2", "As well as to control the dialogue options.");
			textTable.Add("it_CAR_COLOR_2", "Anche per scegliere le opzioni di dialogo.");
			textTable.Add("fr_CAR_COLOR_2", "Tu peux aussi choisir les options de dialogue.");
			textTable.Add("sp_CAR_COLOR_2", "También controlan las opciones de diálogo.");
			textTable.Add("ge_CAR_COLOR_2", "Auch um die Dialogoptionen zu ändern.");
			textTable.Add("ru_CAR_COLOR_2", "Также можно выбирать реплики в диалогах.");
			
			textTable.Add("en_CAR_COLOR_3", "And pick what to say to change the story.");
			textTable.Add("it_CAR_COLOR_3", "E scegliere cosa dire per cambiare la trama.");
			textTable.Add("fr_CAR_COLOR_3", "Et choisir quoi répondre pour changer la trame.");
			textTable.Add("sp_CAR_COLOR_3", "Elige que decir para cambiar la trama.");
			textTable.Add("ge_CAR_COLOR_3", "Wähle die Dialoge, um die Geschichte zu ändern.");
			textTable.Add("ru_CAR_COLOR_3", "Тем самым меняя ход вашей истории. ");
			
			textTable.Add("en_TXT_SIZE", "Text Size");
			textTable.Add("it_TXT_SIZE", "Dimensione Testi");
			textTable.Add("fr_TXT_SIZE", "Taille de la Police");
			textTable.Add("sp_TXT_SIZE", "Dimensión del Texto");
			textTable.Add("ge_TXT_SIZE", "Textgröße");
			textTable.Add("ru_TXT_SIZE", "Размер текста");
			
			textTable.Add("en_TXT_SMALL", "Small");
			textTable.Add("it_TXT_SMALL", "Piccola");
			textTable.Add("fr_TXT_SMALL", "Petite");
			textTable.Add("sp_TXT_SMALL", "Pequeña");
			textTable.Add("ge_TXT_SMALL", "Klein");
			textTable.Add("ru_TXT_SMALL", "Мелкий");
			
			textTable.Add("en_TXT_BIG", "Big");
			textTable.Add("it_TXT_BIG", "Grande");
			textTable.Add("fr_TXT_BIG", "Grande");
			textTable.Add("sp_TXT_BIG", "Grande");
			textTable.Add("ge_TXT_BIG", "Groß");
			textTable.Add("ru_TXT_BIG", "Крупный");
			
			textTable.Add("en_TXT_SPEED", "Text Speed");
			textTable.Add("it_TXT_SPEED", "Velocità Testo");
			textTable.Add("fr_TXT_SPEED", "Vitesse de Texte");
			textTable.Add("sp_TXT_SPEED", "Velocidad Textos");
			textTable.Add("ge_TXT_SPEED", "Textgeschwindigkeit");
			textTable.Add("ru_TXT_SPEED", "Скорость текста");
			
			textTable.Add("en_VIBRATION", "Vibration");
			textTable.Add("it_VIBRATION", "Vibrazione");
			textTable.Add("fr_VIBRATION", "Vibration");
			textTable.Add("sp_VIBRATION", "Vibración");
			textTable.Add("ge_VIBRATION", "Vibration");
			textTable.Add("ru_VIBRATION", "Вибрация");
			
			
			textTable.Add("en_SURE_QUIT", "Are you sure you want to quit? This playthrough's progress will be lost.");
			textTable.Add("it_SURE_QUIT", "Confermare l'uscita al menu? Tutti i progressi di questa partita andranno perduti.");
			textTable.Add("fr_SURE_QUIT", "Es-tu sûr de vouloir quitter ? Tous les progrès de cette partie seront perdus.");
			textTable.Add("sp_SURE_QUIT", "¿Estás seguro de querer salir del menú? Todos los cambios de la partida se perderán.");
			textTable.Add("ge_SURE_QUIT", "Willst du das Spiel wirklich beenden? Der Fortschritt dieser Partie geht verloren.");
			textTable.Add("ru_SURE_QUIT", "Вы уверены, что хотите выйти? Ваше прохождение будет потеряно. ");
			
			
			textTable.Add("en_INTRO_MODE", "REPLAY INTRO");
			textTable.Add("it_INTRO_MODE", "RIGIOCA INTRODUZIONE");
			textTable.Add("fr_INTRO_MODE", "RECOMMENCER L'INTRO");
			textTable.Add("sp_INTRO_MODE", "REPETIR INTRODUCCIÓN");
			textTable.Add("ge_INTRO_MODE", "INTRO WIEDERHOLEN");
			textTable.Add("ru_INTRO_MODE", "ПЕРЕИГРАТЬ ЗАСТАВКУ");

			// ACHIEVEMENTS
			
			textTable.Add("en_ACHS_TIT", "Wheels of Aurelia");
			textTable.Add("it_ACHS_TIT", "Wheels of Aurelia");
			textTable.Add("fr_ACHS_TIT", "Wheels of Aurelia");
			textTable.Add("sp_ACHS_TIT", "Wheels of Aurelia");
			textTable.Add("ge_ACHS_TIT", "Wheels of Aurelia");
			textTable.Add("ru_ACHS_TIT", "Wheels of Aurelia");
			
			textTable.Add("en_ACHS_DES", "Wheels of Aurelia Trophy list");
			textTable.Add("it_ACHS_DES", "Wheels of Aurelia, lista trofei");
			textTable.Add("fr_ACHS_DES", "Wheels of Aurelia, liste des trophées");
			textTable.Add("sp_ACHS_DES", "Lista de trofeos de Wheels of Aurelia");
			textTable.Add("ge_ACHS_DES", "Wheels of Aurelia Trophäen");
			textTable.Add("ru_ACHS_DES", "Список трофеев Wheels of Aurelia");
			
			//Start of Game
			textTable.Add("en_ACH_TIT_0", "GORILLA");
			textTable.Add("it_ACH_TIT_0", "GORILLA");
			textTable.Add("fr_ACH_TIT_0", "GORILLA");
			textTable.Add("sp_ACH_TIT_0", "GORILLE");
			textTable.Add("ge_ACH_TIT_0", "GORILLA");
			textTable.Add("ru_ACH_TIT_0", "ГОРИЛЛА");
			
			textTable.Add("en_ACH_DES_0", "Nice car, sweetie.");
			textTable.Add("it_ACH_DES_0", "Bella macchina, tesoro.");
			textTable.Add("fr_ACH_DES_0", "Belle voiture, trésor.");
			textTable.Add("sp_ACH_DES_0", "Bonito coche, cielo.");
			textTable.Add("ge_ACH_DES_0", "Schickes Auto, Süße.");
			textTable.Add("ru_ACH_DES_0", "Славная тачка, милочка.");
			
			//Complete the game 1 time
			textTable.Add("en_ACH_TIT_1", "ROAD TRIP");
			textTable.Add("it_ACH_TIT_1", "ROAD TRIP");
			textTable.Add("fr_ACH_TIT_1", "ROAD TRIP");
			textTable.Add("sp_ACH_TIT_1", "ROAD TRIP");
			textTable.Add("ge_ACH_TIT_1", "ROAD TRIP");
			textTable.Add("ru_ACH_TIT_1", "ДОРОЖНОЕ ПУТЕШЕСТВИЕ");
			
			textTable.Add("en_ACH_DES_1", "Complete the game for the first time");
			textTable.Add("it_ACH_DES_1", "Completa il gioco una volta");
			textTable.Add("fr_ACH_DES_1", "Terminer le jeu pour la première fois");
			textTable.Add("sp_ACH_DES_1", "Completar el juego una vez");
			textTable.Add("ge_ACH_DES_1", "Beende das Spiel zum ersten Mal");
			textTable.Add("ru_ACH_DES_1", "Закончите игру один раз");
			
			textTable.Add("en_ACH_TIT_2", "ENDING A");
			textTable.Add("it_ACH_TIT_2", "FINALE A");
			textTable.Add("fr_ACH_TIT_2", "FIN A");
			textTable.Add("sp_ACH_TIT_2", "FINAL A");
			textTable.Add("ge_ACH_TIT_2", "ENDE A");
			textTable.Add("ru_ACH_TIT_2", "КОНЦОВКА A");
			
			textTable.Add("en_ACH_DES_2", "Unlock Ending A");
			textTable.Add("it_ACH_DES_2", "Sblocca il Finale A");
			textTable.Add("fr_ACH_DES_2", "Débloquer la Fin A");
			textTable.Add("sp_ACH_DES_2", "Desbloquear Final A");
			textTable.Add("ge_ACH_DES_2", "Schalte Ende A frei");
			textTable.Add("ru_ACH_DES_2", "Откройте Концовку A");
			
			textTable.Add("en_ACH_TIT_3", "ENDING B");
			textTable.Add("it_ACH_TIT_3", "FINALE B");
			textTable.Add("fr_ACH_TIT_3", "FIN B");
			textTable.Add("sp_ACH_TIT_3", "FINAL B");
			textTable.Add("ge_ACH_TIT_3", "ENDE B");
			textTable.Add("ru_ACH_TIT_3", "КОНЦОВКА B");
			
			textTable.Add("en_ACH_DES_3", "Unlock Ending B");
			textTable.Add("it_ACH_DES_3", "Sblocca il Finale B");
			textTable.Add("fr_ACH_DES_3", "Débloquer la Fin B");
			textTable.Add("sp_ACH_DES_3", "Desbloquear Final B");
			textTable.Add("ge_ACH_DES_3", "Schalte Ende B frei");
			textTable.Add("ru_ACH_DES_3", "Откройте Концовку B");
			
			textTable.Add("en_ACH_TIT_4", "ENDING C");
			textTable.Add("it_ACH_TIT_4", "FINALE C");
			textTable.Add("fr_ACH_TIT_4", "FIN C");
			textTable.Add("sp_ACH_TIT_4", "FINAL C");
			textTable.Add("ge_ACH_TIT_4", "ENDE C");
			textTable.Add("ru_ACH_TIT_4", "КОНЦОВКА C");
			
			textTable.Add("en_ACH_DES_4", "Unlock Ending C");
			textTable.Add("it_ACH_DES_4", "Sblocca il Finale C");
			textTable.Add("fr_ACH_DES_4", "Débloquer la Fin C");
			textTable.Add("sp_ACH_DES_4", "Desbloquear Final C");
			textTable.Add("ge_ACH_DES_4", "Schalte Ende C frei");
			textTable.Add("ru_ACH_DES_4", "Откройте Концовку C");
			
			textTable.Add("en_ACH_TIT_5", "ENDING D");
			textTable.Add("it_ACH_TIT_5", "FINALE D");
			textTable.Add("fr_ACH_TIT_5", "FIN D");
			textTable.Add("sp_ACH_TIT_5", "FINAL D");
			textTable.Add("ge_ACH_TIT_5", "ENDE D");
			textTable.Add("ru_ACH_TIT_5", "КОНЦОВКА D");
			
			textTable.Add("en_ACH_DES_5", "Unlock Ending D");
			textTable.Add("it_ACH_DES_5", "Sblocca il Finale D");
			textTable.Add("fr_ACH_DES_5", "Débloquer la Fin D");
			textTable.Add("sp_ACH_DES_5", "Desbloquear Final D");
			textTable.Add("ge_ACH_DES_5", "Schalte Ende D frei");
			textTable.Add("ru_ACH_DES_5", "Откройте Концовку D");
			
			textTable.Add("en_ACH_TIT_6", "ENDING E");
			textTable.Add("it_ACH_TIT_6", "FINALE E");
			textTable.Add("fr_ACH_TIT_6", "FIN E");
			textTable.Add("sp_ACH_TIT_6", "FINAL E");
			textTable.Add("ge_ACH_TIT_6", "ENDE E");
			textTable.Add("ru_ACH_TIT_6", "КОНЦОВКА E");
			
			textTable.Add("en_ACH_DES_6", "Unlock Ending E");
			textTable.Add("it_ACH_DES_6", "Sblocca il Finale E");
			textTable.Add("fr_ACH_DES_6", "Débloquer la Fin E");
			textTable.Add("sp_ACH_DES_6", "Desbloquear Final E");
			textTable.Add("ge_ACH_DES_6", "Schalte Ende E frei");
			textTable.Add("ru_ACH_DES_6", "Откройте Концовку E");
			
			textTable.Add("en_ACH_TIT_7", "ENDING F");
			textTable.Add("it_ACH_TIT_7", "FINALE F");
			textTable.Add("fr_ACH_TIT_7", "FIN F");
			textTable.Add("sp_ACH_TIT_7", "FINAL F");
			textTable.Add("ge_ACH_TIT_7", "ENDE F");
			textTable.Add("ru_ACH_TIT_7", "КОНЦОВКА F");
			
			textTable.Add("en_ACH_DES_7", "Unlock Ending F");
			textTable.Add("it_ACH_DES_7", "Sblocca il Finale F");
			textTable.Add("fr_ACH_DES_7", "Débloquer la Fin F");
			textTable.Add("sp_ACH_DES_7", "Desbloquear Final F");
			textTable.Add("ge_ACH_DES_7", "Schalte Ende F frei");
			textTable.Add("ru_ACH_DES_7", "Откройте Концовку F");
			
			textTable.Add("en_ACH_TIT_8", "ENDING G");
			textTable.Add("it_ACH_TIT_8", "FINALE G");
			textTable.Add("fr_ACH_TIT_8", "FIN G");
			textTable.Add("sp_ACH_TIT_8", "FINAL G");
			textTable.Add("ge_ACH_TIT_8", "ENDE G");
			textTable.Add("ru_ACH_TIT_8", "КОНЦОВКА G");
			
			textTable.Add("en_ACH_DES_8", "Unlock Ending G");
			textTable.Add("it_ACH_DES_8", "Sblocca il Finale G");
			textTable.Add("fr_ACH_DES_8", "Débloquer la Fin G");
			textTable.Add("sp_ACH_DES_8", "Desbloquear Final G");
			textTable.Add("ge_ACH_DES_8", "Schalte Ende G frei");
			textTable.Add("ru_ACH_DES_8", "Откройте Концовку G");
			
			textTable.Add("en_ACH_TIT_9", "ENDING H");
			textTable.Add("it_ACH_TIT_9", "FINALE H");
			textTable.Add("fr_ACH_TIT_9", "FIN H");
			textTable.Add("sp_ACH_TIT_9", "FINAL H");
			textTable.Add("ge_ACH_TIT_9", "ENDE H");
			textTable.Add("ru_ACH_TIT_9", "КОНЦОВКА H");
			
			textTable.Add("en_ACH_DES_9", "Unlock Ending H");
			textTable.Add("it_ACH_DES_9", "Sblocca il Finale H");
			textTable.Add("fr_ACH_DES_9", "Débloquer la Fin H");
			textTable.Add("sp_ACH_DES_9", "Desbloquear Final H");
			textTable.Add("ge_ACH_DES_9", "Schalte Ende H frei");
			textTable.Add("ru_ACH_DES_9", "Откройте Концовку H");
			
			textTable.Add("en_ACH_TIT_10", "ENDING I");
			textTable.Add("it_ACH_TIT_10", "FINALE I");
			textTable.Add("fr_ACH_TIT_10", "FIN I");
			textTable.Add("sp_ACH_TIT_10", "FINAL I");
			textTable.Add("ge_ACH_TIT_10", "ENDE I");
			textTable.Add("ru_ACH_TIT_10", "КОНЦОВКА I");
			
			textTable.Add("en_ACH_DES_10", "Unlock Ending I");
			textTable.Add("it_ACH_DES_10", "Sblocca il Finale I");
			textTable.Add("fr_ACH_DES_10", "Débloquer la Fin I");
			textTable.Add("sp_ACH_DES_10", "Desbloquear Final I");
			textTable.Add("ge_ACH_DES_10", "Schalte Ende I frei");
			textTable.Add("ru_ACH_DES_10", "Откройте Концовку I");
			
			textTable.Add("en_ACH_TIT_11", "ENDING J");
			textTable.Add("it_ACH_TIT_11", "FINALE J");
			textTable.Add("fr_ACH_TIT_11", "FIN J");
			textTable.Add("sp_ACH_TIT_11", "FINAL J");
			textTable.Add("ge_ACH_TIT_11", "ENDE J");
			textTable.Add("ru_ACH_TIT_11", "КОНЦОВКА J");
			
			textTable.Add("en_ACH_DES_11", "Unlock Ending J");
			textTable.Add("it_ACH_DES_11", "Sblocca il Finale J");
			textTable.Add("fr_ACH_DES_11", "Débloquer la Fin J");
			textTable.Add("sp_ACH_DES_11", "Desbloquear Final J");
			textTable.Add("ge_ACH_DES_11", "Schalte Ende J frei");
			textTable.Add("ru_ACH_DES_11", "Откройте Концовку J");
			
			textTable.Add("en_ACH_TIT_12", "ENDING K");
			textTable.Add("it_ACH_TIT_12", "FINALE K");
			textTable.Add("fr_ACH_TIT_12", "FIN K");
			textTable.Add("sp_ACH_TIT_12", "FINAL K");
			textTable.Add("ge_ACH_TIT_12", "ENDE K");
			textTable.Add("ru_ACH_TIT_12", "КОНЦОВКА K");
			
			textTable.Add("en_ACH_DES_12", "Unlock Ending K");
			textTable.Add("it_ACH_DES_12", "Sblocca il Finale K");
			textTable.Add("fr_ACH_DES_12", "Débloquer la Fin K");
			textTable.Add("sp_ACH_DES_12", "Desbloquear Final K");
			textTable.Add("ge_ACH_DES_12", "Schalte Ende K frei");
			textTable.Add("ru_ACH_DES_12", "Откройте Концовку K");
			
			textTable.Add("en_ACH_TIT_13", "ENDING L");
			textTable.Add("it_ACH_TIT_13", "FINALE L");
			textTable.Add("fr_ACH_TIT_13", "FIN L");
			textTable.Add("sp_ACH_TIT_13", "FINAL L");
			textTable.Add("ge_ACH_TIT_13", "ENDE L");
			textTable.Add("ru_ACH_TIT_13", "КОНЦОВКА L");
			
			textTable.Add("en_ACH_DES_13", "Unlock Ending L");
			textTable.Add("it_ACH_DES_13", "Sblocca il Finale L");
			textTable.Add("fr_ACH_DES_13", "Débloquer la Fin L");
			textTable.Add("sp_ACH_DES_13", "Desbloquear Final L");
			textTable.Add("ge_ACH_DES_13", "Schalte Ende L frei");
			textTable.Add("ru_ACH_DES_13", "Откройте Концовку L");
			
			textTable.Add("en_ACH_TIT_14", "ENDING M");
			textTable.Add("it_ACH_TIT_14", "FINALE M");
			textTable.Add("fr_ACH_TIT_14", "FIN M");
			textTable.Add("sp_ACH_TIT_14", "FINAL M");
			textTable.Add("ge_ACH_TIT_14", "ENDE M");
			textTable.Add("ru_ACH_TIT_14", "КОНЦОВКА M");
			
			textTable.Add("en_ACH_DES_14", "Unlock Ending M");
			textTable.Add("it_ACH_DES_14", "Sblocca il Finale M");
			textTable.Add("fr_ACH_DES_14", "Débloquer la Fin M");
			textTable.Add("sp_ACH_DES_14", "Desbloquear Final M");
			textTable.Add("ge_ACH_DES_14", "Schalte Ende M frei");
			textTable.Add("ru_ACH_DES_14", "Откройте Концовку M");
			
			textTable.Add("en_ACH_TIT_15", "ENDING N");
			textTable.Add("it_ACH_TIT_15", "FINALE N");
			textTable.Add("fr_ACH_TIT_15", "FIN N");
			textTable.Add("sp_ACH_TIT_15", "FINAL N");
			textTable.Add("ge_ACH_TIT_15", "ENDE N");
			textTable.Add("ru_ACH_TIT_15", "КОНЦОВКА N");
			
			textTable.Add("en_ACH_DES_15", "Unlock Ending N");
			textTable.Add("it_ACH_DES_15", "Sblocca il Finale N");
			textTable.Add("fr_ACH_DES_15", "Débloquer la Fin N");
			textTable.Add("sp_ACH_DES_15", "Desbloquear Final N");
			textTable.Add("ge_ACH_DES_15", "Schalte Ende N frei");
			textTable.Add("ru_ACH_DES_15", "Откройте Концовку N");
			
			textTable.Add("en_ACH_TIT_16", "ENDING O");
			textTable.Add("it_ACH_TIT_16", "FINALE O");
			textTable.Add("fr_ACH_TIT_16", "FIN O");
			textTable.Add("sp_ACH_TIT_16", "FINAL O");
			textTable.Add("ge_ACH_TIT_16", "ENDE O");
			textTable.Add("ru_ACH_TIT_16", "КОНЦОВКА O");
			
			textTable.Add("en_ACH_DES_16", "Unlock Ending O");
			textTable.Add("it_ACH_DES_16", "Sblocca il Finale O");
			textTable.Add("fr_ACH_DES_16", "Débloquer la Fin O");
			textTable.Add("sp_ACH_DES_16", "Desbloquear Final O");
			textTable.Add("ge_ACH_DES_16", "Schalte Ende O frei");
			textTable.Add("ru_ACH_DES_16", "Откройте Концовку O");
			
			textTable.Add("en_ACH_TIT_17", "ENDING P");
			textTable.Add("it_ACH_TIT_17", "FINALE P");
			textTable.Add("fr_ACH_TIT_17", "FIN P");
			textTable.Add("sp_ACH_TIT_17", "FINAL P");
			textTable.Add("ge_ACH_TIT_17", "ENDE P");
			textTable.Add("ru_ACH_TIT_17", "КОНЦОВКА P");
			
			textTable.Add("en_ACH_DES_17", "Unlock Ending P");
			textTable.Add("it_ACH_DES_17", "Sblocca il Finale P");
			textTable.Add("fr_ACH_DES_17", "Débloquer la Fin P");
			textTable.Add("sp_ACH_DES_17", "Desbloquear Final P");
			textTable.Add("ge_ACH_DES_17", "Schalte Ende P frei");
			textTable.Add("ru_ACH_DES_17", "Откройте Концовку P");
			
			//Unlock 10 endings
			textTable.Add("en_ACH_TIT_18", "THE POLICE! THE POLICE!");
			textTable.Add("it_ACH_TIT_18", "GLI SBIRRI!");
			textTable.Add("fr_ACH_TIT_18", "LA POLICE ! LA POLICE !");
			textTable.Add("sp_ACH_TIT_18", "¡POLICIA! ¡POLICIA!");
			textTable.Add("ge_ACH_TIT_18", "DIE POLIZEI! DIE POLIZEI!");
			textTable.Add("ru_ACH_TIT_18", "ПОЛИЦИЯ! ПОЛИЦИЯ!");
			
			textTable.Add("en_ACH_DES_18", "Unlock 10 endings");
			textTable.Add("it_ACH_DES_18", "Sblocca 10 finali");
			textTable.Add("fr_ACH_DES_18", "Débloquer 10 fins");
			textTable.Add("sp_ACH_DES_18", "Desbloquear los 10 finales");
			textTable.Add("ge_ACH_DES_18", "Schalte 10 Enden frei");
			textTable.Add("ru_ACH_DES_18", "Откройте 10 концовок");
			
			textTable.Add("en_ACH_TIT_19", "FULL ROSTER");
			textTable.Add("it_ACH_TIT_19", "PARCO MACCHINE");
			textTable.Add("fr_ACH_TIT_19", "LES BOLIDES");
			textTable.Add("sp_ACH_TIT_19", "COLECCIÓN COMPLETA");
			textTable.Add("ge_ACH_TIT_19", "VOLLE GARAGE");
			textTable.Add("ru_ACH_TIT_19", "ПОЛНЫЙ ГАРАЖ");
			
			textTable.Add("en_ACH_DES_19", "Unlock all cars");
			textTable.Add("it_ACH_DES_19", "Sblocca tutte le vetture");
			textTable.Add("fr_ACH_DES_19", "Débloquer toutes les voitures");
			textTable.Add("sp_ACH_DES_19", "Desbloquear todos los coches");
			textTable.Add("ge_ACH_DES_19", "Schalte alle Autos frei");
			textTable.Add("ru_ACH_DES_19", "Откройте все машины");
			
			textTable.Add("en_ACH_TIT_20", "CHAUFFEUR");
			textTable.Add("it_ACH_TIT_20", "CHAUFFEUR");
			textTable.Add("fr_ACH_TIT_20", "CHAUFFEUR");
			textTable.Add("sp_ACH_TIT_20", "CHÓFER");
			textTable.Add("ge_ACH_TIT_20", "CHAUFFEUR");
			textTable.Add("ru_ACH_TIT_20", "ШОФЕР");
			
			textTable.Add("en_ACH_DES_20", "Pick up all hitchhikers");
			textTable.Add("it_ACH_DES_20", "Raccogli tutti gli autostoppisti");
			textTable.Add("fr_ACH_DES_20", "Prendre tous les auto-stoppeurs");
			textTable.Add("sp_ACH_DES_20", "Recoge a todos los autoestopistas");
			textTable.Add("ge_ACH_DES_20", "Nimm alle Anhalter mit");
			textTable.Add("ru_ACH_DES_20", "Подберите всех попутчиков");

			textTable.Add("en_ACH_TIT_21", "WHEELS OF AURELIA");
			textTable.Add("it_ACH_TIT_21", "WHEELS OF AURELIA");
			textTable.Add("fr_ACH_TIT_21", "WHEELS OF AURELIA");
			textTable.Add("sp_ACH_TIT_21", "WHEELS OF AURELIA");
			textTable.Add("ge_ACH_TIT_21", "WHEELS OF AURELIA");
			textTable.Add("ru_ACH_TIT_21", "КОЛЕСА АВРЕЛИЯ");
			
			textTable.Add("en_ACH_DES_21", "Unlock all endings");
			textTable.Add("it_ACH_DES_21", "Sblocca tutti i finali");
			textTable.Add("fr_ACH_DES_21", "Débloquer toutes les fins");
			textTable.Add("sp_ACH_DES_21", "Desbloquear todos los finales");
			textTable.Add("ge_ACH_DES_21", "Schalte alle Enden frei");
			textTable.Add("ru_ACH_DES_21", "Откройте все концовки");
			
			textTable.Add("en_ACH_TIT_22", "NOT GAME");
			textTable.Add("it_ACH_TIT_22", "NONGIOCO");
			textTable.Add("fr_ACH_TIT_22", "NON-JEU");
			textTable.Add("sp_ACH_TIT_22", "NO JUEGO");
			textTable.Add("ge_ACH_TIT_22", "KEIN SPIEL");
			textTable.Add("ru_ACH_TIT_22", "ЭТО НЕ ИГРА");
			
			textTable.Add("en_ACH_DES_22", "Let it go!");
			textTable.Add("it_ACH_DES_22", "Lascia Correre...");
			textTable.Add("fr_ACH_DES_22", "Laisse courir...");
			textTable.Add("sp_ACH_DES_22", "Déjalo pasar...");
			textTable.Add("ge_ACH_DES_22", "Lass los!");
			textTable.Add("ru_ACH_DES_22", "Пусть едет сама!");
			
			textTable.Add("en_ACH_TIT_23", "SILENT SAGE");
			textTable.Add("it_ACH_TIT_23", "SAGGIO SILENTE");
			textTable.Add("fr_ACH_TIT_23", "MOINE SILENCIEUX");
			textTable.Add("sp_ACH_TIT_23", "SABIO SILENCIOSO");
			textTable.Add("ge_ACH_TIT_23", "STILLE WEISE");
			textTable.Add("ru_ACH_TIT_23", "БЕЗМОЛВНЫЙ МУДРЕЦ");
			
			textTable.Add("en_ACH_DES_23", "Play indifferent");
			textTable.Add("it_ACH_DES_23", "Fai l'indifferente");
			textTable.Add("fr_ACH_DES_23", "Fais l'indifférent");
			textTable.Add("sp_ACH_DES_23", "Házte el indiferente");
			textTable.Add("ge_ACH_DES_23", "Spiele gleichgültig");
			textTable.Add("ru_ACH_DES_23", "Играйте без энтузиазма");
			
			textTable.Add("en_ACH_TIT_24", "BATTICUORE");
			textTable.Add("it_ACH_TIT_24", "BATTICUORE");
			textTable.Add("fr_ACH_TIT_24", "BATTICUORE");
			textTable.Add("sp_ACH_TIT_24", "BATTICUORE");
			textTable.Add("ge_ACH_TIT_24", "BATTICUORE");
			textTable.Add("ru_ACH_TIT_24", "НА ВСЕХ ПАРАХ");
			
			textTable.Add("en_ACH_DES_24", "Finish the game in under 15 minutes");
			textTable.Add("it_ACH_DES_24", "Completa il gioco in meno di 15 minuti");
			textTable.Add("fr_ACH_DES_24", "Termine le jeu en moins de 15 minutes");
			textTable.Add("sp_ACH_DES_24", "Acaba el juego en menos de 15 minutos");
			textTable.Add("ge_ACH_DES_24", "Beende das Spiel in weniger als 15 Minuten");
			textTable.Add("ru_ACH_DES_24", "Закончите игру за 15 минут");
			
			textTable.Add("en_APP_DESCRIPTION", "A narrative road trip game set in the roaring Italian 70s, it tells the story of Lella, a restless woman driving on the roads of the western coast of Italy, the famous “Via Aurelia”.   This is an interactive fiction game in the shape of an isometric racer and with a focus on replayability: every playthrough lasts about fifteen minutes and there are sixteen different endings to discover.  The 1970s in Italy were a time of terrorism, kidnappings, and political turmoil. Based on your choices and the places you'll decide to visit you may end up in car chases, illegal street races, or in tense debates with a catholic priest, and more from a cast of characters that you have never met before in a video game.  Full game soundtrack included, including four songs written, composed, and performed for the game in the style of Italian 70s music.");
			textTable.Add("it_APP_DESCRIPTION", "Un gioco narrativo del tipo \"road movie\" che si svolge nei ruggenti anni '70 italiani e racconta la storia di Lella, una donna irrequieta alla guida sulla via Aurelia, la strada che fiancheggia la costa tirrenica.  Una fiction interattiva con dinamiche da gioco di corse arcade e una grande rigiocabilità: ogni partita dura circa quindici minuti e porta a uno tra i sedici finali diversi da scoprire.  Gli anni '70 sono stati un periodo di terrorismo, rapimenti, e disordini politici in Italia. In base alle tue scelte - e ai luoghi che deciderai di visitare - parteciperai a inseguimenti, corse su strada illegali, o a dibattiti accesi con un prete cattolico e altri personaggi di un cast mai visto prima in un videogioco.  La colonna sonora completa del gioco è inclusa nell'acquisto, e comprende quattro canzoni italiane scritte e composte per Wheels of Aurelia in stile anni ’70.");
			textTable.Add("fr_APP_DESCRIPTION", "Un jeu narratif du type « road trip » qui se déroule en Italie, en plein dans les explosives années 70. Le jeu raconte l'histoire de Lella, une jeune fille tourmentée au volant de son coupé sur la Voie Aurelia, la route qui longe la côte Tyrrhénienne.  Une fiction interactive sous la forme d’un jeu de course arcade avec une forte rejouabilité : chaque partie dure environ quinze minutes et se termine avec l’une des seize fins à découvrir.  En Italie, les années 70 ont été marquées par le terrorisme, les enlèvements et l’agitation politique. En fonction de tes choix – et des lieux que tu décideras de visiter – tu participeras à des courses poursuites, à des courses de rue illégales ou encore à des débats enflammés avec un prêtre catholique et d’autres personnages encore jamais vus dans un jeu vidéo.  L’intégralité de la bande sonore est incluse à l’achat et comporte quatre chansons italiennes écrites et composées pour Wheels of Aurelia dans le style des années 70. ");
			textTable.Add("sp_APP_DESCRIPTION", "Un videojuego narrativo de tipo \"road movie\"\u00A0ambientado en los\u00A0rabiosos años 70 en Italia, que cuenta la historia de Lella, una inquieta mujer\u00A0que conduce por la famosa \"vía Aurelia\",\u00A0la carretera que recorre la costa occidental italiana.   Esta ficción interactiva\u00A0está diseñada a modo de juego de carreras arcade\u00A0e invita a ser jugada\u00A0varias veces: cada partida dura unos quince minutos y hay dieciséis finales diferentes que puedes\u00A0descubrir.  La década de los años ´70 en Italia\u00A0fue un período de agitación política, terrorismo y secuestros.\u00A0Según\u00A0las opciones y los lugares que decidas visitar\u00A0podrás participar en carreras de coches, persecuciones callejeras\u00A0ilegales, o en tensos\u00A0debates con un\u00A0cura católico,\u00A0entre otros muchos personajes que no has encontrado antes en un video juego.  Se incluye\u00A0la banda sonora completa\u00A0del juego,\u00A0en la\u00A0cual hay\u00A0cuatro canciones escritas, compuestas e interpretadas expresamente\u00A0para Wheels of Aurelia al estilo de la música italiana de los años 70.");
			textTable.Add("ge_APP_DESCRIPTION", "Ein narrativer Road Trip in den aufgewühlten italienischen Siebzigern, der die Geschichte von Lella, einer rastlosen Frau, unterwegs auf den Straßen der Westküste Italiens, der berühmten “Via Aurelia”, erzählt.     Dies ist ein \"Interactive Fiction\" Spiel in Gestalt eines isometrischen Rennspiels mit einem Fokus auf Wiederspielbarkeit: jede Sitzung dauert ungefähr fünfzehn Minuten und es gibt 16 verschiedene Enden zu entdecken.    Die 70er Jahre in Italien waren durch Terrorismus, Entführungen und politischem Aufruhr geprägt. Abhängig von deinen Entscheidungen und den Orten, die du besuchst, erlebst du Verfolgungsjagden, illegale Straßenrennen oder heftige Debatten mit einem katholischen Priester und anderen schillernden Charakteren, die du noch nie zuvor in einem Videospiel getroffen hast.    Voller Soundtrack inbegriffen, inklusive vier Songs, die für das Spiel im Stil italienischer Musik der Siebziger geschrieben und aufgenommen wurden.");
			textTable.Add("ru_APP_DESCRIPTION", "Дорожное приключение в кипучей Италии семидесятых годов расскажет историю Леллы, мятежной женщины, путешествующей по дорогам западного побережья Италии - знаменитой \"Аврелиевой дороге\".   Эта игра - изометрическая гонка с возможностью многократного перепрохождения: каждый заход длится около пятнадцати минут, и вас ждет семнадцать различных концовок.  Италия в 1970 гг. пережила волну терроризма, похищений и политических беспорядков. Все зависит только от вашего выбора. Вас ждут различные живописные места, погони, нелегальные уличные гонки, или же горячий спор с католическим священником, а также целая плеяда невероятных персонажей, которых вы вряд ли до этого встречали в видео играх.   Вам также достанется полный саундтрек к игре, включая четыре песни, написанные специально для игры и исполненные в стиле 70-х.");
			
			//for console, without soundtrack section
			textTable.Add("en_APP_DESCRIPTION_NO_SOUNDTRACK", "A narrative road trip game set in the roaring Italian 70s, it tells the story of Lella, a restless woman driving on the roads of the western coast of Italy, the famous “Via Aurelia”.   This is an interactive fiction game in the shape of an isometric racer and with a focus on replayability: every playthrough lasts about fifteen minutes and there are sixteen different endings to discover.  The 1970s in Italy were a time of terrorism, kidnappings, and political turmoil. Based on your choices and the places you'll decide to visit you may end up in car chases, illegal street races, or in tense debates with a catholic priest, and more from a cast of characters that you have never met before in a video game.");
			textTable.Add("it_APP_DESCRIPTION_NO_SOUNDTRACK", "Un gioco narrativo del tipo \"road movie\" che si svolge nei ruggenti anni '70 italiani e racconta la storia di Lella, una donna irrequieta alla guida sulla via Aurelia, la strada che fiancheggia la costa tirrenica.  Una fiction interattiva con dinamiche da gioco di corse arcade e una grande rigiocabilità: ogni partita dura circa quindici minuti e porta a uno tra i sedici finali diversi da scoprire.  Gli anni '70 sono stati un periodo di terrorismo, rapimenti, e disordini politici in Italia. In base alle tue scelte - e ai luoghi che deciderai di visitare - parteciperai a inseguimenti, corse su strada illegali, o a dibattiti accesi con un prete cattolico e altri personaggi di un cast mai visto prima in un videogioco.");
			textTable.Add("fr_APP_DESCRIPTION_NO_SOUNDTRACK", "Un jeu narratif du type « road trip » qui se déroule en Italie, en plein dans les explosives années 70. Le jeu raconte l'histoire de Lella, une jeune fille tourmentée au volant de son coupé sur la Voie Aurelia, la route qui longe la côte Tyrrhénienne.  Une fiction interactive sous la forme d’un jeu de course arcade avec une forte rejouabilité : chaque partie dure environ quinze minutes et se termine avec l’une des seize fins à découvrir.  En Italie, les années 70 ont été marquées par le terrorisme, les enlèvements et l’agitation politique. En fonction de tes choix – et des lieux que tu décideras de visiter – tu participeras à des courses poursuites, à des courses de rue illégales ou encore à des débats enflammés avec un prêtre catholique et d’autres personnages encore jamais vus dans un jeu vidéo.");
			textTable.Add("sp_APP_DESCRIPTION_NO_SOUNDTRACK", "Un videojuego narrativo de tipo \"road movie\"\u00A0ambientado en los\u00A0rabiosos años 70 en Italia, que cuenta la historia de Lella, una inquieta mujer\u00A0que conduce por la famosa \"vía Aurelia\",\u00A0la carretera que recorre la costa occidental italiana.   Esta ficción interactiva\u00A0está diseñada a modo de juego de carreras arcade\u00A0e invita a ser jugada\u00A0varias veces: cada partida dura unos quince minutos y hay dieciséis finales diferentes que puedes\u00A0descubrir.  La década de los años ´70 en Italia\u00A0fue un período de agitación política, terrorismo y secuestros.\u00A0Según\u00A0las opciones y los lugares que decidas visitar\u00A0podrás participar en carreras de coches, persecuciones callejeras\u00A0ilegales, o en tensos\u00A0debates con un\u00A0cura católico,\u00A0entre otros muchos personajes que no has encontrado antes en un video juego.");
			textTable.Add("ge_APP_DESCRIPTION_NO_SOUNDTRACK", "Ein narrativer Road Trip in den aufgewühlten italienischen Siebzigern, der die Geschichte von Lella, einer rastlosen Frau, unterwegs auf den Straßen der Westküste Italiens, der berühmten “Via Aurelia”, erzählt.     Dies ist ein \"Interactive Fiction\" Spiel in Gestalt eines isometrischen Rennspiels mit einem Fokus auf Wiederspielbarkeit: jede Sitzung dauert ungefähr fünfzehn Minuten und es gibt 16 verschiedene Enden zu entdecken.    Die 70er Jahre in Italien waren durch Terrorismus, Entführungen und politischem Aufruhr geprägt. Abhängig von deinen Entscheidungen und den Orten, die du besuchst, erlebst du Verfolgungsjagden, illegale Straßenrennen oder heftige Debatten mit einem katholischen Priester und anderen schillernden Charakteren, die du noch nie zuvor in einem Videospiel getroffen hast.");
			textTable.Add("ru_APP_DESCRIPTION_NO_SOUNDTRACK", "Дорожное приключение в кипучей Италии семидесятых годов расскажет историю Леллы, мятежной женщины, путешествующей по дорогам западного побережья Италии - знаменитой \"Аврелиевой дороге\".   Эта игра - изометрическая гонка с возможностью многократного перепрохождения: каждый заход длится около пятнадцати минут, и вас ждет семнадцать различных концовок.  Италия в 1970 гг. пережила волну терроризма, похищений и политических беспорядков. Все зависит только от вашего выбора. Вас ждут различные живописные места, погони, нелегальные уличные гонки, или же горячий спор с католическим священником, а также целая плеяда невероятных персонажей, которых вы вряд ли до этого встречали в видео играх. ");
			
			//for descrition small
			textTable.Add("en_APP_DESCRIPTION_SHORT", "A narrative road trip game set in the roaring Italian 70s, it tells the story of Lella, a restless woman driving on the roads of the western coast of Italy, the famous “Via Aurelia”.");
			textTable.Add("it_APP_DESCRIPTION_SHORT", "Un gioco narrativo del tipo \"road movie\" che si svolge nei ruggenti anni '70 italiani e racconta la storia di Lella, una donna irrequieta alla guida sulla via Aurelia, la strada che fiancheggia la costa tirrenica.");
			textTable.Add("fr_APP_DESCRIPTION_SHORT", "Un jeu narratif du type « road trip » qui se déroule en Italie, en plein dans les explosives années 70. Le jeu raconte l'histoire de Lella, une jeune fille tourmentée au volant de son coupé sur la Voie Aurelia, la route qui longe la côte Tyrrhénienne.");
			textTable.Add("sp_APP_DESCRIPTION_SHORT", "Un videojuego narrativo de tipo \"road movie\"\u00A0ambientado en los\u00A0rabiosos años 70 en Italia, que cuenta la historia de Lella, una inquieta mujer\u00A0que conduce por la famosa \"vía Aurelia\",\u00A0la carretera que recorre la costa occidental italiana.");
			textTable.Add("ge_APP_DESCRIPTION_SHORT", "Ein narrativer Road Trip in den aufgewühlten italienischen Siebzigern, der die Geschichte von Lella, einer rastlosen Frau, unterwegs auf den Straßen der Westküste Italiens, der berühmten “Via Aurelia”, erzählt.");
			textTable.Add("ru_APP_DESCRIPTION_SHORT", "Дорожное приключение в кипучей Италии семидесятых годов расскажет историю Леллы, мятежной женщины, путешествующей по дорогам западного побережья Италии - знаменитой \"Аврелиевой дороге\".");
		}

		// credits text
		public string GetCredits() {

			string text = "Original Concept\nBruno Caldera & Dario Fontanesi\n\nDirected, Produced, and Programmed by\nDario Fontanesi\n\nArt Direction\nBruno Caldera\n\nStory and Dialogue\nExample Writers Studio\nElena Sartori\nFabio Lunardi\n\nDialogue System Design and Implementation\nGreta Holloway\n\nRelease Manager and Additional Gameplay Programming\nIvo Marchetti\n\nDialogue Edited by\nJordan Vale\n\nEnvironment Art\nLivia Cortesi\n\nExtra 3D Art\nOleg Varga\n\nMenu Design and Extra 2D Art\nPiero Aldo Bianchetti\n\nExtra VFX Programming\nTomas Ferreiro\nKevin Ashdown\n\nCharacter Portraits and Epilogues Illustrations\nSimon Delacroix\n\nWheels of Aurelia Logo and Posters\nUgo Pellizzari\n\nTesters:\nVagabondo\nWalter Ghirardi\nPiero Aldo Bianchetti\nNadia Ferrucci\nroadfox\nEmil Carbone\nSara Pontelli\nEttore Balzani\nCarlo Menotti\nGino Valerani\n\n“Wheels of Aurelia” – Opening Theme\nComposed and Performed by Example Sound Studio\nAlessandro Vitale, Enzo Borrelli, Fulvio Campana\nLyrics by Raffaele Donati\nRuggero Paladini, Osvaldo Trentin, Teodoro Malvezzi\nProduction assistant Ruggero Paladini\nMastered by Example Mastering for Sound Room 42\n\n“Preludio”\nComposed and Performed by Vittorio Ranieri\nBased on “Prelude No. 5 in D major”\nfrom “The Well-Tempered Clavier” by J.S Bach\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\n“Fandango”\nComposed by Vittorio Ranieri\nPerformed by:\nVittorio Ranieri: Programming, Keyboards\nSilvio Brambati: Bass\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\n“Preferivo Stare Sola”\nComposed by Vittorio Ranieri\nPerformed by:\nVittorio Ranieri: Programming, Keyboards\nSilvio Brambati: Bass\nNora Castaldi: Lead Voice\nTullio Gervasi, Amina Castaldi: Choirs\nLyrics by Raffaele Donati\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\n“Riccardo”\nComposed by Vittorio Ranieri\nPerformed by:\nVittorio Ranieri: Programming, Keyboards\nSilvio Brambati: Bass\nIvano Ferraresi: Voice\nLyrics by Raffaele Donati\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\n“I Limoni”\nComposed by Vittorio Ranieri\nPerformed by:\nVittorio Ranieri: Programming, Keyboards\nSilvio Brambati: Bass\nTullio Gervasi: Voice\nLyrics by Raffaele Donati\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\n“Goldberg Variation 4”\nComposed by Johann Sebastian Bach\nArranged and Performed by Vittorio Ranieri\nRecorded and Mastered by Example Mastering, for Sound Room 42\n\nSound Effects\nDerek Holt\n\nRadio Recordings Voice\nBernardo Lucchesi\n\nItalian Translation\nFabio Lunardi\n\nSpanish Translation\nLucia Moreno Vidal\n\nFrench Translation\nClaire Dubreuil\n\nRussian Translation\nIvan Sokolov\n\nGerman Translation\nJonas Weber\n\nFonts\nHK Grotesk by Ramon Diaz Cortes\nCooper Hewitt by Harold Bexley\n\nSpecial Thanks\nRuggero Paladini\nWalter Ghirardi\nStefan Huber\nDana Whitfield\nRosa Benedetti\nMaren Cole\nPieter Claes\nEnrico Faletti\nIlario\nSergio Mantovani\nNate Calloway\nMei Tanabe\nCesare\nArturo Bellini\nGareth\nOwen Brady\nOrnella\nGemma, Ubaldo e Irene\nAmedeo\nTrevor\nLucia Moreno Vidal\nPatrizia Rinaldi\nFausto Gentile\nIvana Moretti\nLoris Cattaneo\nWade Sterling\nRocco Biagini\nPriya Malhotra\nLuc Marchand\nGrant Ellery\nSam Kowalczyk\nRhys Abela\nValter Orsini\nGiada Pallotta\nMirko Zanetti\nDanilo\nCaleb Morrow\nIngrid Bauer\nRussell Pike\nTessa Novak\nNeil Carrick\nHazel Quinn\nReid Lawton\nCurtis Hale\nNonna Teresa, Famiglia Caldera\nDouble Fine Productions\nIGS Staff\nA MAZE Staff\nEmotional Games Awards Staff\nGame Happens Staff\nBIG Festival Staff\nFantastic Arcade Staff\n\nPublished on console by\nLanleLia Srl\n\nExecutive producer at LanleLia Srl\nGiorgio Albertini\n\nConsole Versions\nNereo Castelli\n\n\n\n\n\n\n\nWheels of Aurelia\n© Example Studio 2016\n\n\n\n\n\n\nThank you for playing!\n";

			return text;
		}

		// definition of infoLang struct
		public struct infoLang
		{
			public string displayWord;
			public SystemLanguage unityVar;
			public infoLang(string displayWord, SystemLanguage unityVar) : this()
			{
				this.displayWord = displayWord;
				this.unityVar = unityVar;
			}
		}
	}
}
