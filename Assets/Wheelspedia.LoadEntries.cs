/*
 * Fills Database with the encyclopedia's entries, each built by one AddEntry call from its type,
 * its topic keys and a title and definition per language. AddEntry pairs the strings it gets in
 * order: the first two go to the first language of WheelspediaLang, the next two to the second,
 * and so on. It wraps each pair in a WheelspediaDefinition and appends the finished entry, so
 * Database lists the entries in the order of the calls.
 */
using System.Collections.Generic;

/// <summary>
/// The half of Wheelspedia that fills Database: each entry's topics are the upper-case names
/// TopicManager sends to AddTopic, and its texts follow WheelspediaLang (en, it, fr, sp, ge, ru),
/// a title and a definition each.
/// </summary>
public partial class Wheelspedia
{
	void LoadEntries()
	{
		// A new list replaces any earlier one, so calling LoadEntries again rebuilds the entries
		// instead of adding them a second time.
		Database = new List<WheelspediaEntry>();
		// Each call passes twelve strings, six title and definition pairs; their order must match
		// WheelspediaLang, or a title lands under the wrong language.
		AddEntry(WheelspediaEntryType.Places, new string[] {"ROME"},
			"Rome", "The capital, where the journey begins on the old Via Aurelia.",
			"Roma", "La capitale, dove il viaggio comincia sulla vecchia Via Aurelia.",
			"Rome", "La capitale, où le voyage commence sur la vieille Via Aurelia.",
			"Roma", "La capital, donde el viaje empieza por la antigua Via Aurelia.",
			"Rom", "Die Hauptstadt, wo die Reise auf der alten Via Aurelia beginnt.",
			"Рим", "Столица, где путешествие начинается на старой Виа Аурелия.");
		AddEntry(WheelspediaEntryType.Places, new string[] {"CIVITAVECCHIA"},
			"Civitavecchia", "The port of Rome, where the ferries leave for Sardinia.",
			"Civitavecchia", "Il porto di Roma, da cui partono i traghetti per la Sardegna.",
			"Civitavecchia", "Le port de Rome, d'où partent les ferries pour la Sardaigne.",
			"Civitavecchia", "El puerto de Roma, de donde salen los ferris a Cerdeña.",
			"Civitavecchia", "Der Hafen Roms, von dem die Fähren nach Sardinien ablegen.",
			"Чивитавеккья", "Порт Рима, откуда уходят паромы на Сардинию.");
		// An entry can list more than one topic key; this one lists two, both tied to this single
		// entry.
		AddEntry(WheelspediaEntryType.People, new string[] {"EDOLOCATION", "EDOAURELIA"},
			"Edoardo", "A friend met on the road, who knows where the Aurelia leads.",
			"Edoardo", "Un amico incontrato per strada, che sa dove porta l'Aurelia.",
			"Edoardo", "Un ami rencontré sur la route, qui sait où mène l'Aurelia.",
			"Edoardo", "Un amigo encontrado en la carretera, que sabe adónde lleva la Aurelia.",
			"Edoardo", "Ein Freund von der Straße, der weiß, wohin die Aurelia führt.",
			"Эдоардо", "Друг, встреченный в дороге, который знает, куда ведёт Аурелия.");
		// The topic array is the second argument, so these strings are keys and are not shown;
		// only the pairs that follow are displayed text.
		AddEntry(WheelspediaEntryType.Events, new string[] {"TUTORIAL", "DISCOSTOP"},
			"A night at the disco", "Where the night before the journey ended.",
			"Una notte in discoteca", "Dove finì la notte prima del viaggio.",
			"Une nuit en discothèque", "Là où finit la nuit avant le voyage.",
			"Una noche en la discoteca", "Donde terminó la noche antes del viaje.",
			"Eine Nacht in der Disco", "Wo die Nacht vor der Reise endete.",
			"Ночь на дискотеке", "Где закончилась ночь перед путешествием.");
		AddEntry(WheelspediaEntryType.Events, new string[] {"CHALLENGE7ARRESTED"},
			"Road block", "The police stop drivers on the Aurelia and check their papers.",
			"Posto di blocco", "La polizia ferma gli automobilisti sull'Aurelia e controlla i documenti.",
			"Barrage routier", "La police arrête les conducteurs sur l'Aurelia et contrôle leurs papiers.",
			"Control de carretera", "La policía para a los conductores en la Aurelia y revisa sus papeles.",
			"Straßensperre", "Die Polizei hält Fahrer auf der Aurelia an und prüft ihre Papiere.",
			"Блокпост", "Полиция останавливает водителей на Аурелии и проверяет документы.");
		AddEntry(WheelspediaEntryType.Other, new string[] {"FIAT127"},
			"Fiat 127", "A small city car of the seventies, cheap and everywhere.",
			"Fiat 127", "Una piccola utilitaria degli anni settanta, economica e ovunque.",
			"Fiat 127", "Une petite citadine des années soixante-dix, bon marché et partout.",
			"Fiat 127", "Un pequeño utilitario de los setenta, barato y por todas partes.",
			"Fiat 127", "Ein kleiner Stadtwagen der Siebziger, billig und überall.",
			"Фиат 127", "Маленькая городская машина семидесятых, дешёвая и повсюду.");
		AddEntry(WheelspediaEntryType.Other, new string[] {"LANCIAAURELIA"},
			"Lancia Aurelia", "A grand tourer named after the road itself.",
			"Lancia Aurelia", "Una gran turismo che porta il nome della strada stessa.",
			"Lancia Aurelia", "Une grande routière qui porte le nom de la route elle-même.",
			"Lancia Aurelia", "Un gran turismo con el nombre de la propia carretera.",
			"Lancia Aurelia", "Ein Gran Turismo, benannt nach der Straße selbst.",
			"Лянча Аурелия", "Гран туризмо, названный в честь самой дороги.");
	}

	/// <summary>
	/// Adds one entry; texts holds a title and a definition for each language of WheelspediaLang.
	/// </summary>
	void AddEntry(WheelspediaEntryType type, string[] topic, params string[] texts)
	{
		// The number of definitions comes from WheelspediaLang, not from texts: strings past twice
		// that length are ignored, and too few throw IndexOutOfRangeException in the loop below.
		WheelspediaDefinition[] definitions = new WheelspediaDefinition[WheelspediaLang.Length];
		// The pair for language i sits at 2i and 2i + 1; for i = 2 that is texts[4] and texts[5],
		// the third language's title and definition.
		for (int i = 0; i < definitions.Length; i++)
			definitions[i] = new WheelspediaDefinition(texts[i * 2], texts[i * 2 + 1]);
		// Appending keeps Database in call order, from the places first through to the last entry.
		Database.Add(new WheelspediaEntry(type, topic, definitions));
	}
}
