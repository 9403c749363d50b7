/*
 * Gives each text key in three languages, indexed by lang, which is taken once from the system
 * language and falls back to English (0); an unknown key throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class Localization {
	public static Localization instance=new();
	public int lang=Application.systemLanguage switch { SystemLanguage.Russian => 1, SystemLanguage.Chinese => 2, _ => 0 };
	private static Dictionary<string, string[]> texts=new() {
		{"title", new[] {"Doctor", "Доктор", "医生"}},
		{"win", new[] {"Well done!", "Молодец!", "做得好！"}},
		{"lose", new[] {"Try again", "Попробуй ещё", "再试一次"}},
		{"pause", new[] {"Pause", "Пауза", "暂停"}},
	};

	public static string getText(string key) => texts[key][instance.lang];
}
