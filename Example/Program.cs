/*
 * Picks the scene from the first argument without an '=', with match as the default, and builds it
 * through Cenas. Every KEY=VALUE pair not prefixed escolha. goes into PlayerPrefs only after the
 * build, because the build empties PlayerPrefs through EngineLoop.Clear. One 0.02 s frame then
 * runs, and Formacao prints the spawned pieces; for the online scene the paddles' control scripts
 * and the prefabs that Photon resolved are printed too. For the match scene, Partida copies the
 * escolha. values onto the half-time panel and steps frames until Game turns itself off.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the Unity engine's part: builds the scene named on the command line, saves the given
/// choices in PlayerPrefs, runs the frame loop and prints what a player would see.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string cena = args.FirstOrDefault(a => !a.Contains('=')) ?? "match";
		// A split limit of 2 keeps any later '=' in the value: a=b=c gives the key a and the value
		// b=c.
		var pares = args.Where(a => a.Contains('=')).Select(a => a.Split('=', 2)).ToList();
		var escolhas = pares.Where(p => p[0].StartsWith("escolha.")).ToList();

		Game game = null;
		InstaciarFormacaoPhoton photon = null;
		if (cena == "match") { game = Cenas.Partida(); }
		else if (cena == "menu") { Cenas.Formacao(true); }
		else if (cena == "online") { photon = Cenas.Online(); }
		else { Console.WriteLine("usage: [match|menu|online] [KEY=VALUE ...] [escolha.KEY=VALUE ...]"); return; }

		// Saving these before the scene is built would be undone, since Cenas clears PlayerPrefs
		// before the first frame reads them.
		foreach (string[] p in pares.Except(escolhas))
		{
			PlayerPrefs.SetString(p[0], p[1]);
		}
		EngineLoop.RunFrame(Cenas.Quadro);
		Console.WriteLine($"{cena} scene after the first frame:");
		Formacao();
		if (photon != null)
		{
			foreach (GameObject palheta in GameObject.FindGameObjectsWithTag("Palheta"))
			{
				// A placed paddle carries either PalhetaL or PalhetaR; the cast to Behaviour lets
				// ?? fall through to whichever one is present.
				Behaviour controle = (Behaviour)palheta.GetComponent<PalhetaL>() ?? palheta.GetComponent<PalhetaR>();
				Console.WriteLine($"  {palheta.name}: {controle.GetType().Name} enabled {controle.enabled}");
			}
			Console.WriteLine($"  InstaciarFormacaoOnline enabled: {UnityEngine.Object.FindObjectOfType<InstaciarFormacaoOnline>().enabled}");
			Console.WriteLine($"  InstaciarFormacaoPhoton resolved: palhetaL {photon.palhetaL?.name}, palhetaR {photon.palhetaR?.name}, goleiro {photon.goleiro?.name}");
		}
		if (game != null)
		{
			Partida(game, escolhas);
		}
	}

	/// <summary>
	/// Runs the match until Game turns itself off; a pick on the half-time panel is confirmed 2 s
	/// after it opens, as its button does.
	/// </summary>
	static void Partida(Game game, System.Collections.Generic.List<string[]> escolhas)
	{
		GameObject painel = game.panelFormacao[0];
		EscolhaFormacao escolha = painel.GetComponent<EscolhaFormacao>();
		foreach (string[] p in escolhas)
		{
			// The text after "escolha." must name a public field of EscolhaFormacao:
			// escolha.goleiroInstanciar=X sets goleiroInstanciar to X.
			typeof(EscolhaFormacao).GetField(p[0].Substring("escolha.".Length)).SetValue(escolha, p[1]);
		}
		Rigidbody2D bola = GameObject.FindGameObjectWithTag("Bola").GetComponent<Rigidbody2D>();
		bool servido = false;
		bool aberto = false;
		float abertoEm = 0f;
		int proximo = 10;
		while (game.enabled)
		{
			EngineLoop.RunFrame(Cenas.Quadro);
			if (!servido && (bola.velocity.x != 0f || bola.velocity.y != 0f))
			{
				servido = true;
				Console.WriteLine($"serve at {Time.time:F2} s: puck at {bola.transform.position}, velocity {bola.velocity}");
			}
			// proximo steps through 10, 20, 30 and so on, so the scoreboard line prints once each
			// time the game clock passes another 10 seconds.
			if (game.time >= proximo)
			{
				proximo += 10;
				Console.WriteLine($"clock {game.timeText.text}  player {game.pPlayerText.text}  bot {game.pBotText.text}  line-up countdown {game.timeFecharText.text}");
			}
			// Each change of the panel's flag restarts the 2 s wait, and on closing the new
			// formation is printed.
			if (painel.activeSelf != aberto)
			{
				aberto = painel.activeSelf;
				abertoEm = Time.time;
				Console.WriteLine($"line-up panel {(aberto ? "opened" : "closed")} at {Time.time:F2} s (clock {game.time:F2})");
				if (!aberto)
				{
					Formacao();
				}
			}
			// Clearing escolhas confirms only at the first opening; later panels are left to close
			// on Game's own countdown.
			if (aberto && escolhas.Count > 0 && Time.time - abertoEm >= 2f)
			{
				escolhas.Clear();
				Console.WriteLine("pick confirmed");
				game.DesativeFormacao();
			}
		}
		// The order matches placarInformativo as Cenas.Partida builds it: Ganhou, Perdeu, Empate.
		string[] resultados = { "win", "lose", "draw" };
		for (int i = 0; i < 3; i++)
		{
			if (game.placarInformativo[i].activeSelf)
			{
				Console.WriteLine($"end at clock {game.time:F2}: {resultados[i]} panel shows, replay button {game.buttomReplay[0].activeSelf}, puck at {bola.transform.position}");
			}
		}
	}

	static void Formacao()
	{
		foreach (string tag in new[] { "Palheta", "GoleiroPlayer", "Arena" })
		{
			foreach (GameObject g in GameObject.FindGameObjectsWithTag(tag))
			{
				Console.WriteLine($"  {g.name} [{g.tag}] at {g.transform.position} under {g.transform.parent?.gameObject.name}");
			}
		}
	}
}
